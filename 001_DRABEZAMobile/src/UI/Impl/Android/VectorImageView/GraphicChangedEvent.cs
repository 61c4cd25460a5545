namespace DRABEZA.Mobile.UI.Impl.Android.VectorImageView
{
    /// <summary>
    /// Used to communicate an event that occurred in a different thread to the UI thread
    /// </summary>
    public delegate void GraphicChangedEvent();
}
