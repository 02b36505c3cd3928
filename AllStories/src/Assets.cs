/*
 * Plain classes that only hold data, with no methods. Each has public get/set properties, mostly
 * strings; news1 adds a DateTime and newResponse wraps a list of news1. The moral page fills
 * todayStory1 from the Firebase "todayStory" node.
 */
using System;
using System.Collections.Generic;

namespace AllStories
{
    /// <summary>
    /// One "todayStory" node. The moral page puts halfText before its own link text as a teaser and
    /// passes halfText and fullText to the reader page. Because only fullText, halfText and index
    /// are copied from the fetched node, videoLink stays null there.
    /// </summary>
    public class todayStory1
    {
        public string halfText { get; set; }
        public string index { get; set; }
        public string fullText { get; set; }
        public string videoLink { get; set; }
    }
    public class storyFile
    {
        public string fileName { get; set; }
        public string content { get; set; }
    }
    /// <summary>
    /// Shape of one node under "audioStories" in the Firebase database.
    /// </summary>
    public class audioStories
    {
        public string audioUrl { get; set; }
        public string authorName { get; set; }
        public string storyName { get; set; }
        public string timeSpan { get; set; }
    }
    public class uploadReq
    {
        public string storyType { get; set; }
        public string storyName { get; set; }
        public string storyTitle { get; set; }
        public string storyContent { get; set; }
    }
    public class news1
    {
        public string author { get; set; }
        public string title { get; set; }
        public string description { get; set; }
        public string url { get; set; }
        public string imageUrl { get; set; }
        public DateTime publishedAt { get; set; }
    }

    public class newResponse
    {
        /// <summary>
        /// This list has no initializer, so it is null until something sets it, not an empty list.
        /// </summary>
        public List<news1> articles { get; set; }
    }
    public class quote1
    {
        public string _id { get; set; }
        public string content { get; set; }
        public string author { get; set; }
        public string authorSlug { get; set; }
    }

}
