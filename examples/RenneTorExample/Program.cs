using System;
using System.Collections.Generic;
using System.Threading;
using Quanotra.RenneTor;

namespace RenneTorExample
{
    /// <summary>
    /// Example: a POS program weighing an article through the RenneTor scale driver.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            RenneTor scale = new RenneTor();
            List<StatusUpdateEnum> statuses = new List<StatusUpdateEnum>();
            scale.StatusUpdateEvent += status => { lock (statuses) { statuses.Add((StatusUpdateEnum)status); } };
            scale.ErrorEvent += (code, extended, locus, response) => Console.WriteLine("error: " + (ErrorCodes)code + " " + (ErrorCodeExtended)extended);
            scale.open("Scale");

            int weight;
            scale.readWeight(out weight, 500);
            Console.WriteLine("weight: " + weight + " g");
            scale.setSpecialTare((int)SetSpecialTareModesEnum.SCAL_SST_MANUAL, 150);
            Console.WriteLine("tare: " + scale.TareWeight + " g");
            scale.readWeight(out weight, 500);
            Console.WriteLine("net weight: " + weight + " g");
            scale.UnitPrice = 3.49m;
            Console.WriteLine("unit price: " + scale.UnitPrice + " per kg");
            Console.WriteLine("sales price: " + scale.SalesPrice);

            Thread.Sleep(500);
            scale.close();
            lock (statuses)
            {
                Console.WriteLine("status events: " + string.Join(", ", statuses));
            }
            // ends at once: under Mono, returning from Main aborts the driver's event threads, and one inside a request would show its message box
            Environment.Exit(0);
        }
    }
}
