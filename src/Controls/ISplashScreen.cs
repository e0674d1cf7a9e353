namespace solbeBex.Client.Presentation.Controls
{
    /// <summary>
    /// The busy display of an application container.
    /// </summary>
    public interface ISplashScreen
    {
        bool IsBusy { get; set; }

        object HeaderContent { get; set; }
    }
}
