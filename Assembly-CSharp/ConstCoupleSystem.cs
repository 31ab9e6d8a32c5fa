/// <summary>
/// Texture part names for the couple system: three button states (normal, hover, press) and the
/// mail box, icon and content, each a plain string constant.
/// </summary>
public static class ConstCoupleSystem
{
	public const string TEXTUREPART_BTN_NORMAL = "couple_btn_normal";
	public const string TEXTUREPART_BTN_HOVER = "couple_btn_hover";
	public const string TEXTUREPART_BTN_PRESS = "couple_btn_press";
	public const string TEXTUREPART_MAIL_BOX = "couple_mail_box";
	public const string TEXTUREPART_MAIL_ICON = "couple_mail_icon";
	public const string TEXTUREPART_MAIL_CONTENT = "couple_mail_content";
}
