/*
 * Connects the scale interface to a separate local scale process over HTTP. Each scale operation
 * builds a lowercased path under baseURL and goes through Request, which checks the isOpen flag
 * and that a process named QuanotraScaleModule is running before it sends anything. The
 * constructor starts two background threads that poll every 100 ms while isOpen is set and a
 * handler is attached, and they turn the replies into StatusUpdateEvent and ErrorEvent calls.
 * isOpen starts true, close clears it, and open sets it again after checking the process. Request
 * catches its own errors, so callers see BadRequest and fall back to default values, while open
 * rethrows.
 */
using Solvelio.Core;
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using RestSharp;
using System.Runtime.InteropServices;

namespace Quanotra.RenneTor
{
    [ClassInterface(ClassInterfaceType.None)]
    public class RenneTor : IRenneTor


    {
        /// <summary>
        /// Both threads loop for the object's lifetime, and because they are background threads
        /// they do not keep the process alive.
        /// </summary>
        private System.Threading.Thread threadThrowStatusUpdateEvent;
        private System.Threading.Thread threadThrowErrorEvent;

        private const string baseURL = "http://localhost:9696/api/";

        public event StatusUpdateDelegate StatusUpdateEvent;
        public event ErrorEventDelegate ErrorEvent;

        /// <summary>
        /// Starts true, so requests go through even before open is called, and both polling threads
        /// and Request read it.
        /// </summary>
        private bool isOpen = true;

        public RenneTor()
        {
            // The threads start at once but do no work until a handler is attached and isOpen is
            // true.
            threadThrowStatusUpdateEvent = new System.Threading.Thread(SendStatusUpdateEvent);
            threadThrowStatusUpdateEvent.IsBackground = true;
            threadThrowStatusUpdateEvent.Start();
            threadThrowErrorEvent = new System.Threading.Thread(SendErrorEvent);
            threadThrowErrorEvent.IsBackground = true;
            threadThrowErrorEvent.Start();
        }
        #region Methods/Functions
        public void SetStatusUpdateEventDelegateForTLB(long ptr)
        {
            // The long holds a native function pointer, and the delegate is added rather than
            // assigned, so each call adds another handler and none are removed.
            IntPtr delegatePtr = new IntPtr(ptr);
            StatusUpdateEvent += (StatusUpdateDelegate)Marshal.GetDelegateForFunctionPointer(
                                 delegatePtr, typeof(StatusUpdateDelegate));
        }
        public void SetErrorEventDelegateForTLB(long ptr)
        {
            IntPtr delegatePtr = new IntPtr(ptr);
            ErrorEvent += (ErrorEventDelegate)Marshal.GetDelegateForFunctionPointer(
                                 delegatePtr, typeof(ErrorEventDelegate));
        }
        private void SendStatusUpdateEvent()
        {
            while (true)
            {
                // The sleep comes first, so a closed or handler-less loop still waits 100 ms
                // between checks instead of spinning.
                Thread.Sleep(100);
                if (!isOpen) continue;
                if (StatusUpdateEvent != null)
                {
                    // This is the fallback when the request fails or the reply is not an integer,
                    // and the event is raised with it on every cycle that has a handler.
                    int status = (int)StatusUpdateEnum.SCAL_SUE_NOT_READY;

                    // When the scale process is missing, Request returns BadRequest for this path
                    // without showing a message box.
                    var response = Request("getscalestatus", "", Method.GET, 500);
                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        status = UnboxingUtility.Unbox(response.Content, (int)StatusUpdateEnum.SCAL_SUE_NOT_READY);
                    }
                    StatusUpdateEvent(status);
                }
            }
        }
        private void SendErrorEvent()
        {
            while (true)
            {
                Thread.Sleep(100);
                if (!isOpen) continue;
                if (ErrorEvent != null)
                {

                    var response = Request("geterrorcode", "", Method.GET, 500);
                    if (response.StatusCode == System.Net.HttpStatusCode.OK && response.Content.Length > 0)
                    {
                        // The reply has the form code@extended, so "5@2" raises ErrorEvent(5, 2,
                        // 0, 0), while "@2" loses its empty first entry, leaves one part and is
                        // ignored.
                        var strError = response.Content.Split(new[] { "@" }, StringSplitOptions.RemoveEmptyEntries);
                        if (strError.Length > 1)
                        {
                            int code = UnboxingUtility.Unbox(strError[0], -1);
                            int extenderCode = UnboxingUtility.Unbox(strError[1], -1);

                            // A part that fails to parse becomes -1, which suppresses the event.
                            if (code >= 0 && extenderCode >= 0)
                            {
                                ErrorEvent(code, extenderCode, 0, 0);
                            }
                        }
                    }
                }


            }
        }
        /// <summary>
        /// Returns -1 when the request fails, the reply is empty or the reply is not an integer,
        /// and Unbox truncates a reply such as "12.7" to 12.
        /// </summary>
        public int TareWeight
        {
            get
            {
                var response = Request("gettareweight", "", Method.GET, 500);
                if (response.StatusCode == System.Net.HttpStatusCode.OK &&!string.IsNullOrEmpty(response.Content))
                {
                    return UnboxingUtility.Unbox(response.Content, -1);
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// The getter returns 0 when the request fails or the reply is empty or unparsable.
        /// </summary>
        public decimal UnitPrice
        {
            get
            {
                var response = Request("getunitprice", "", Method.GET, 500);
                if (response.StatusCode == System.Net.HttpStatusCode.OK && !string.IsNullOrEmpty(response.Content))
                {
                    return UnboxingUtility.Unbox(response.Content, 0m);
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Formats the value with the invariant culture, so 12.5m becomes
                // setunitprice/12.5, and the response is discarded.
                Request($"setunitprice/{UnboxingUtility.ToString(value)}", "", Method.POST, 500);
            }
        }

        /// <summary>
        /// Unlike the other getters, this one does not check the status code, and Unbox turns null,
        /// empty or non-integer content into SCAL_WU_KILOGRAM.
        /// </summary>
        public int WeightUnit
        {
            get
            {
               
                var response = Request("weightunit", string.Empty, Method.GET, 500);
                return UnboxingUtility.Unbox(response.Content, (int)WeightUnitEnum.SCAL_WU_KILOGRAM);
            }
        }

        /// <summary>
        /// logicalDeviceName is not used, and the only check is that the scale process is running.
        /// On failure the message is shown in a box and the exception is rethrown, leaving isOpen
        /// unchanged.
        /// </summary>
        public void open(string logicalDeviceName)
        {
            try
            {
                if (!CheckIfProcessExist("QuanotraScaleModule"))
                {
                    throw new Exception("QuanotraScaleModule.exe is not running");
                }
                isOpen = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                throw;
            }
        }
        private static bool CheckIfProcessExist(string sProcess)
        {
            // Starts as an empty array so the finally loop has something to walk even if
            // GetProcessesByName throws.
            Process[] processes = new Process[0];
            try
            {
                processes = Process.GetProcessesByName(sProcess);
                if (processes.Length == 0)
                {
                    return false;
                }

                for (int i = 0; i < processes.Length; i++)
                {
                    // Reading MainModule can throw for a process this one cannot inspect, and the
                    // catch then shows the message and returns false.
                    if (processes[i].MainModule.FileName.Contains(sProcess))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.GetBaseException().Message);
                return false;
            }
            finally
            {
                foreach (Process process in processes) process.Dispose();
            }
        }
        /// <summary>
        /// Only clears the flag: the polling threads keep running but skip their work, and later
        /// requests raise ErrorEvent(0, 0, 0, 0) and return BadRequest.
        /// </summary>
        public void close()
        {
            isOpen = false;
           
        }

        public void clearInput()
        {
            Request("clearinput", string.Empty, Method.POST,500);
        }

        public void setSpecialTare(int mode, int data)
        {
            // DEFAULT and MANUAL send data both in the path and as the body, WEIGHTED sends a
            // plain tare and ignores data, and PERCENT and unknown modes do nothing.
            switch (mode)
            {
                case (int)SetSpecialTareModesEnum.SCAL_SST_DEFAULT:
                case (int)SetSpecialTareModesEnum.SCAL_SST_MANUAL:
                    Request($"pretare/{data.ToString()}", data.ToString(), Method.POST, 500);
                    break;
                case (int)SetSpecialTareModesEnum.SCAL_SST_PERCENT:
                    break;
                case (int)SetSpecialTareModesEnum.SCAL_SST_WEIGHTED:
                    Request("tare", "", Method.POST, 500);
                    break;
                default:
                    break;
            }
        }

        public decimal SalesPrice
        {
            get
            {
                var response = Request("getsalesprice", "", Method.GET, 500);
                if (response.StatusCode == System.Net.HttpStatusCode.OK && !string.IsNullOrEmpty(response.Content))
                {
                    return UnboxingUtility.Unbox(response.Content, 0m);
                }
                else
                {
                    return 0;
                }
               
            }
        }

        /// <summary>
        /// data goes unchanged into the request body, which is labelled application/json.
        /// </summary>
        public void displayText(string data)
        {
            Request("displaytext", data, Method.POST, 500);
        }

        /// <summary>
        /// The price is formatted with the invariant culture, so 12.5m with unit 1 and ratio 1/1
        /// becomes setunitpricewithweightunit/12.5/1/1/1 whatever the thread culture is.
        /// </summary>
        public void setUnitPriceWithWeightUnit(decimal unitPrice, int weightUnit, int weightNumerator, int weightDenominator)
        {
            Request($"setunitpricewithweightunit/{UnboxingUtility.ToString(unitPrice)}/{weightUnit}/{weightNumerator}/{weightDenominator}", "", Method.POST, 500);
        }
        /// <summary>
        /// Sent as GET, unlike the other commands, and the reply is not checked.
        /// </summary>
        public void zeroScale()
        {
            Request("zeroscale", string.Empty, Method.GET, 500);
        }
        /// <summary>
        /// weightData is 0 on any failure, which a caller cannot tell apart from a real zero
        /// reading, and a reply such as "1.9" truncates to 1.
        /// </summary>
        public void readWeight(out int weightData, int timeout)
        {
            var response = Request("readweight", string.Empty, Method.GET, timeout);

            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                weightData = UnboxingUtility.Unbox(response.Content, 0);
            }
            else 
            {
                weightData = 0;
            }
        }

        /// <summary>
        /// Every request passes through here. The path is lowercased first, so mixed-case routes
        /// such as setPCSPriceWithQty reach the server in lower case, and the show/hide exemption
        /// compares against the lowercased name. While the object is closed, every other path
        /// raises ErrorEvent(0, 0, 0, 0) on the caller's thread, where 0 matches E_CLOSED, and
        /// returns BadRequest.
        /// </summary>
        private IRestResponse Request(string url,string body, Method method, int timeout = 500)
        {
            url = url.ToLower();
            string apiCommand = baseURL + url;
            try
            {

                if (!isOpen && !url.Contains("showHideQuanotraScaleModule".ToLower()))
                {
                    if (ErrorEvent != null)
                        ErrorEvent(0, 0, 0, 0);
                    return new RestResponse() { StatusCode = System.Net.HttpStatusCode.BadRequest };
                }

                // The process check runs before each send. The two polling paths return BadRequest
                // quietly, so a missing process does not bring up a message box every 100 ms, and
                // all other paths throw into the catch below.
                if (!CheckIfProcessExist("QuanotraScaleModule"))
                {
                    if (url.Contains("getscalestatus") || url.Contains("geterrorcode"))
                    {
                        return new RestResponse() { StatusCode = System.Net.HttpStatusCode.BadRequest };
                    }
                    throw new Exception("QuanotraScaleModule.exe is not running");
                }

                // A new client is built for each call, and the timeout is in milliseconds.
                var client = new RestClient(apiCommand);
                var request = new RestRequest(method);
                request.AddHeader("cache-control", "no-cache");   
                request.AddHeader("content-type", "application/json");
                request.AddParameter("application/json", body, ParameterType.RequestBody);
                request.Timeout = timeout;
                return client.Execute(request);

            }
            catch (Exception e)
            {
                // Any exception, including the missing-process one, ends here: it is shown in a
                // message box and the caller receives BadRequest instead of an exception.
                MessageBox.Show(e.Message);
            }
            return new RestResponse() { StatusCode = System.Net.HttpStatusCode.BadRequest };
        }
        /// <summary>
        /// If no process has the plain name, it looks for name plus ".dll", then kills only the
        /// processes whose main module path contains name plus ".exe". It returns true even when
        /// nothing matched and false only after an exception, which is shown in a message box.
        /// </summary>
        private bool CloseProcess(string sProcess)
        {
            try
            {
                Process[] processes = Process.GetProcessesByName(sProcess);
                if (processes.Length == 0)
                {
                    processes = Process.GetProcessesByName(sProcess + ".dll");
                }

                for (int i = 0; i < processes.Length; i++)
                {
                    if (processes[i].MainModule.FileName.Contains(sProcess + ".exe"))
                    {
                        processes[i].Kill();
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.GetBaseException().Message);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// input is ignored, and the call forwards to close.
        /// </summary>
        public void closeForTLB(string input)
        {
            close();
        }


        public void zeroScaleForTLB(string input)
        {
            zeroScale();
        }

        public void clearInputTLB(string input)
        {
            clearInput();
        }

        /// <summary>
        /// Request lowercases the path and the price uses the invariant culture, so 2.5m and 3 give
        /// setpcspricewithqty/2.5/3.
        /// </summary>
        public void setPCSPriceWithQty(decimal price, int qty)
        {
            Request($"setPCSPriceWithQty/{UnboxingUtility.ToString(price)}/{qty}", "", Method.POST, 500);
        }

        /// <summary>
        /// Request exempts this path from the closed check, so it still reaches the module after
        /// close.
        /// </summary>
        public void showHideQuanotraScaleModule(int flag)
        {
            Request($"showHideQuanotraScaleModule/{flag}", "", Method.POST, 500);
        }
    }
}
