using System;
using Dot.StreamObject;

namespace Ixlelin.Framework.Business
{
    /// <summary>
    /// Base of a screen's model: the transaction, the live block and the logon id it works for.
    /// </summary>
    public class BLogic
    {
        public StreamContext Trans { get; set; }
        public string ZZLiveBlock { get; set; } = "";
        public string ZZLOGON_ID { get; set; } = "";
    }

    /// <summary>
    /// What an action asks of the model: the retrieve code, the event, the status, the sender,
    /// the row limit (0 = all) and named values.
    /// </summary>
    public class XEventArgs
    {
        public string UDEF_CODE { get; set; } = "";
        public string Events { get; set; } = "";
        public string STATUS_CODE { get; set; } = "";
        public string Sender { get; set; } = "";
        public int Top { get; set; }
        public VContexts Data { get; } = new VContexts();
    }
}
