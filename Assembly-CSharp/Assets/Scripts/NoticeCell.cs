/*
 * Shows one notice as either a text layout or an image. InitText or InitImage records the index,
 * type and link URL. An image cell stays hidden until SetImage supplies its texture, and clicking
 * the image opens the stored URL.
 */
using System.Text;
using UnityEngine;

public class NoticeCell : MonoBehaviour {
    public const int TextNotice = 1;
    public const int ImageNotice = 2;

    [SerializeField]
    GameObject _textNoticeFormat;
    [SerializeField]
    UILabel _textNoticeTitleLabel;
    [SerializeField]
    UILabel _textNoticeLabel;
    [SerializeField]
    UITexture _texture;

    int _idx;
    int _noticeType;
    string _noticeUrl;


    public int index {
        get { return _idx; }
    }

    public void InitText(int idx, string text, string url = null) {
        _idx = idx;
        _noticeType = TextNotice;
        _noticeUrl = url;
        _textNoticeFormat.SetActive(true);

        // Empty lines are dropped, so the first non-empty line becomes the title and the rest the
        // body.
        var strs = text.Split (new string[]{ System.Environment.NewLine}, System.StringSplitOptions.RemoveEmptyEntries);
        _textNoticeTitleLabel.text = strs [0];

        var sb = new StringBuilder ();
        for (int i = 1; i < strs.Length; i++) {
            sb.Append (strs [i]);
            // Body lines are rejoined with a line break between each pair but none after the last;
            // lines T, A, B give title T and body A, break, B.
            if (i != strs.Length-1) {
                sb.AppendLine();
            }
        }
        _textNoticeLabel.text = sb.ToString();
    }

    public void InitImage(int idx, string url = null) {
        _idx = idx;
        _noticeType = ImageNotice;
        _noticeUrl = url;
        Utility.SetActive(_texture, false);
        _textNoticeFormat.SetActive(false);
    }

    public void SetImage(Texture2D texture) {
        _texture.mainTexture = texture;
        Utility.SetActive(_texture, true);
    }

    public void OnClickImage() {
        Application.OpenURL (_noticeUrl);
    }
}
