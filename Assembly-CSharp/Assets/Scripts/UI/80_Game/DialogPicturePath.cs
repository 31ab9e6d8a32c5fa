/// <summary>
/// Path format for dialog pictures, where string.Format replaces {0} with a name under UI/Dialog.
/// </summary>
public class DialogPicturePath
{
    public const string Path = "UI/Dialog/{0}";
}
