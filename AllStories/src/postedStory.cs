/*
 * Plain data holder for a posted story: five settable string properties and no logic.
 */
namespace AllStories
{
  public  class postedStory
    {
        public string authorName { get; set; }
        public string ownerName { get; set; }
        public string halfText { get; set; }
        public string emailId { get; set; }
        public string fullText { get; set; }
    }
}
