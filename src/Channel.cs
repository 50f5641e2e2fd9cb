using System.Collections.Generic;

namespace CalvaBex
{
    public class Channel
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int? HubID { get; set; }
        /// <summary>The hub's name, or 'Global' for a channel without a hub.</summary>
        public string ContentGroup { get; set; }
    }

    public class Channels : List<Channel> { }

    public class Rating
    {
        public int ID { get; set; }
        public int? HubID { get; set; }
        public string Code { get; set; }
        public string Disclaimer { get; set; }
    }
}
