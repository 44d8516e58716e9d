namespace SuperGoal
{
    /// <summary>
    /// An activity announced in a popup when the client has been updated: what it is called, what
    /// it says and where its picture and page are.
    /// </summary>
    public class PopupActivityInfo
    {
        public int ActivityID;
        public string Title = string.Empty;
        public string Content = string.Empty;
        public string ImageUrl = string.Empty;
        public string LinkUrl = string.Empty;
    }
}
