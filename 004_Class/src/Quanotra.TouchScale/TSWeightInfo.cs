/*
 * Holds the live state of one weighing and sale: decimal and raw weights, tare and stability
 * flags, AD readings, the selected PLU with a multiplication quantity kept in step with it, and
 * display texts. Setting ReceivableAmt to a new value refreshes the TV-out second display, and
 * Reset clears only the operation type and the quantity. The file also defines label and nutrition
 * containers built on Dictionary and List.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Quanotra.TouchScale
{
    public class TSWeightInfo
    {
        public ExtraInfo ExtraInfo = new ExtraInfo();
        public int Unit;
        public string UnitText = string.Empty;
        public int OriginalWeightDecimals = 0;
        public bool IsHasTare = false;          // IS HAS TARE?
        public bool IsPreTare = false;         // is pre tared
        public bool IsPluPretare = false;
        /// <summary>
        /// The decimal weights are separate from the double Original fields below; nothing in this
        /// class keeps them in sync, so whoever updates one must update the other.
        /// </summary>
        public decimal NetWeight = 0;          // net weight
        public decimal TareWeight = 0;         // tare weight
        public decimal GrossWeight = 0;        // gross weight
        public double OriginalNetWeight = 0;   //原始net weight
        public double OriginalTareWeight = 0;  //原始tare weight
        public double OriginalGrossWeight = 0; //原始 gross weight
        public bool IsZeroMode = false;        // zero mode
        public bool IsFirmWeight = false;      // Firmed weight
        public bool IsCanSale = false;         // whether sales
        public bool IsWeightOverFlow = false;  // weight is over flow?
        public bool IsStartWithZeroWeight = false;  //判断重量是否从0重量开启
        public bool IsWeightInMinimunRange = false;
        public bool IsOPBoxSoftUnlock = false;
        public bool IsOPBoxHardUnlock = false;
        public bool IsLastDigitZero = false;//判断重量的最后一位是否为0
        public int Mode = 0;
        public string ReturnInfo;
        public int OriginalAD = 0;
        public int FiltetAD = 0;
        public int ZeroAd = 0;
        public int WeightAD = 0;
        private PLUInfo pluInfo;                     // related PLU
        public GiftBasket GiftBasket = null;
        private string receivableAmt;
        public bool IsWeightChangedAfterLastOperation = true;
        public bool IsWeightChangedAfterLastFirmStatus = true;
        /// <summary>
        /// Backing value for MultiplicationQty; it is copied onto the current PLU whenever either
        /// the PLU or the quantity is set, so the two stay equal.
        /// </summary>
        private decimal multiplicationQty = 0.000m; //Qty*Weightr   
        public bool IsSuspendMode = false;
        public bool IsReprinting = false;
        public bool IsCurrentIdle = false;
        public bool IsCurrentPluChanged = false;
        public bool IsFunctionInvoking = false;
        public bool IsFirstLoad = true;
        public int SlideTimeCount = 0;
        public bool IsPriceLock = false;
        /// <summary>
        /// Reset returns this to None.
        /// </summary>
        public OperationTpe currentOperationTpe = OperationTpe.None;

        public string LastOperationBarcode = string.Empty;
        public bool Is100gModeActivated = false; //判断是否开启了100g模式
        public bool Is1_4ModeActivated = false;  //判断是否开启了l/4磅模式

        public string OperationInfo = string.Empty;
        public bool HasBeenReset = false;
        public bool IsLabelMode = true;
        public bool IsProcessPrinting = false;

        public string TraceableString = string.Empty;

        public int PluSaleCount = 1;

        public int ReprintCounts = 0;

        public Point OperationInfoLocation = new Point(0, 0);

        public bool IsPreweightSale = false;
        /// <summary>
        /// Default specification texts for display; they are plain strings and are not parsed into
        /// any numeric field.
        /// </summary>
        public string MaxWeight = "Max 6/15kg";
        public string MinWeight = "Min 40g";
        public string eValue = "e=2/5g";
        public string MaxTare = "T=-5.998kg";
        public string ScaleMode = "Label scale mode";
        public decimal TargetWeight = 0.00m;
        public int TargetPCS = 0;
        public List<int> ExistLabelIDList = new List<int>();

        public bool IsHoolandJob = false;
        public bool IsHoolandCertification = true;
        public bool WeightChangedFlag = false;
        /// <summary>
        /// Numeric counterpart of the MaxTare text, stored as a negative value; changing one does
        /// not change the other.
        /// </summary>
        public decimal MaxTareValue = -(decimal)5.998;

        #region [Method]
        /// <summary>
        /// get or set current receivable amount, call visitor tvout second display provider
        /// </summary>
        public string ReceivableAmt
        {
            get
            {
                return this.receivableAmt;
            }
            set
            {
                // Assigning the same string again does nothing, so the second display is redrawn
                // only on a real change; string.Equals treats two nulls as equal.
                if (!string.Equals(this.receivableAmt, value))
                {
                    this.receivableAmt = value;
                    // The display is given ScaleFunctionsProvider's WeightInfo, not necessarily
                    // this instance, and the call is skipped when no display provider instance
                    // exists.
                    if(TvoutSecondDisplayProvider.GetInstance() != null)
                        TvoutSecondDisplayProvider.GetInstance().ShowTvOutSecondDisplay(ScaleFunctionsProvider.GetInstance().WeightInfo);
                }
            }
        }

        /// <summary>
        /// get or set plu info, if changed,need to set multiplication qty
        /// </summary>
        public PLUInfo PluInfo
        {
            get
            {
                return pluInfo;
            }
            set
            {
                // A new PLU takes the current quantity, so a quantity set before any PLU was
                // chosen is not lost; assigning null just clears the reference.
                pluInfo = value;
                if (pluInfo != null)
                    pluInfo.MultiplicationQty = this.multiplicationQty;
            }
        }

        /// <summary>
        /// set multiplication qty
        /// </summary>
        public decimal MultiplicationQty
        {
            get
            {
                return multiplicationQty;
            }
            set
            {
                // Stored even when no PLU is selected, and pushed to the PLU when one is.
                this.multiplicationQty = value;
                if (this.PluInfo != null)
                {
                    this.PluInfo.MultiplicationQty = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Only tare and net are set; GrossWeight and all flags keep their defaults, so gross stays
        /// 0 until it is set elsewhere.
        /// </summary>
        public TSWeightInfo(decimal tare, decimal weight)
        {
            TareWeight = tare;
            NetWeight = weight;
        }

        public TSWeightInfo()
        {

        }

        /// <summary>
        /// Going through the MultiplicationQty property instead of the field also zeroes the
        /// quantity on the current PLU; weights, flags and the PLU itself are left unchanged.
        /// </summary>
        public void Reset()
        {
            this.currentOperationTpe = OperationTpe.None;
            this.MultiplicationQty = 0.000m;
        }
    }
    /// <summary>
    /// Collection of scale labels keyed by a string.
    /// </summary>
    public class ScaleLabelCollections : Dictionary<string, ScaleLabel> { }

    /// <summary>
    /// A label's item texts keyed by label item, plus its type ID, name and id.
    /// </summary>
    public class ScaleLabel : Dictionary<ts2x_Library.labelitem, string>
    {
        public int typeID;
        public string name;
        public string id;
    }

    public class NutritionLabel : List<NutritionElementInfo>
    {
        public string Caption;
        public string ServingSize;
        public string ServingPerContainer;

        /// <summary>
        /// Clears the caption and serving texts but keeps the nutrition elements in the list.
        /// </summary>
        public void ClearString() {
            Caption = string.Empty;
            ServingSize = string.Empty;
            ServingPerContainer = string.Empty;
        }
    }

    public class NutritionElementInfo
    {
        public int ElementsID;
        public string ElementName;
        public string ElementValue;
        public string ElementUnit;
        public string DailyValue;
        public string NVR_Percent;
        public string NVR;

        public NutritionElementInfo(int elementsID, string elementName, string elementValue, string elementUnit, string dailyValue, string nvr_Percent, string nvr)
        {
            this.ElementsID = elementsID;
            this.ElementName = elementName;
            this.ElementValue = elementValue;
            this.ElementUnit = elementUnit;
            this.DailyValue = dailyValue;
            // Appends a percent sign only to non-empty values, so 25 becomes 25% while null or
            // empty is stored as given.
            if (!string.IsNullOrEmpty(nvr_Percent))
                nvr_Percent += "%";
            this.NVR_Percent = nvr_Percent;
            this.NVR = nvr;
        }
    }

}
