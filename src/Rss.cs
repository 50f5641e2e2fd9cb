using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CalvaBex
{
    /// <summary>An RSS 2.0 feed of TV listings: rss/channel/item.</summary>
    [XmlRoot("rss")]
    public class Rss
    {
        [XmlElement("channel")]
        public RssChannel Channel { get; set; }
    }

    public class RssChannel
    {
        [XmlElement("item")]
        public List<Item> Item { get; set; } = new List<Item>();
    }

    public class Item
    {
        /// <summary>The width of program.nameShort in db/schema.sql.</summary>
        const int ShortNameLength = 32;
        string pubDate;

        [XmlElement("title")]
        public string Title { get; set; }

        [XmlElement("description")]
        public string Description { get; set; }

        /// <summary>Sets StartTime, which stays null when the date can't be read.</summary>
        [XmlElement("pubDate")]
        public string PubDate
        {
            get { return pubDate; }
            set
            {
                pubDate = value;
                DateTimeOffset start;
                StartTime = DateTimeOffset.TryParse(value, out start) ? start.LocalDateTime : (DateTime?)null;
            }
        }

        [XmlIgnore]
        public DateTime? StartTime { get; set; }

        /// <summary>Not in the feed: the reader sets it to the next item's start.</summary>
        [XmlIgnore]
        public DateTime? EndTime { get; set; }

        public TimeSpan Duration
        {
            get { return StartTime.HasValue && EndTime.HasValue ? EndTime.Value - StartTime.Value : TimeSpan.Zero; }
        }

        public string ShortName
        {
            get { return Title.Length > ShortNameLength ? Title.Substring(0, ShortNameLength) : Title; }
        }
    }
}
