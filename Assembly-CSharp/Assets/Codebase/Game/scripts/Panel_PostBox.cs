/*
 * Runs the lobby mailbox popup. RequestPosts sends a POSTBOX packet; the reply reaches
 * OnGetPostResult, which stores the list, updates the badge and rebuilds the scroll list. When the
 * lobby allows a video ad, one extra ad row sits at index 0 and every post moves down one row.
 * Claims go out as POSTBOX_GET packets; OnGetSuccess removes one claimed post and picks a reward
 * display by post type, and OnGetAllSuccess drops every ITEM post. RefreshBadge, OnGetSuccess and
 * DestroyAll read _posts.Count without a null check, so they rely on a list having arrived first.
 */
using UnityEngine;
using System.Collections.Generic;
using sylefen;

public class Panel_PostBox : PopupPanel
{
	public GameObject cellPrefab = null;
	public UIDraggablePanel2 draggablePanel = null;

	public GameObject postBoxBadge = null;
	public UILabel postBoxBadgeLabel = null;

	/// <summary>
	/// Set only by OnGetPostResult; changed locally as posts are claimed.
	/// </summary>
	private List<TPost> _posts = null;

    public void Initialize()
    {
        // 리스트 세팅
        RequestPosts();
    }

    public void RequestPosts()
    {
        // 패킷 전송
        ClientManager.SendPacket(Packet.Type.POSTBOX, new RequestPostbox());
    }

    // 리프레시
    public void Refresh()
    {
        // 리스타
        draggablePanel.RemoveAll();

        // 리스트 유효성 체크
        if (_posts == null || (_posts.Count == 0 && !Scene_Lobby.Get().isCanWatchVideoAdv))
        {
            // 이벤트 정보 컨트롤러 초기화
            draggablePanel.ResetPosition();

            return;
        }

        // 초기화
        draggablePanel.Init(_posts.Count + (Scene_Lobby.Get().isCanWatchVideoAdv ? 1 : 0), (UIListItem item, int index) =>
        {
            // 저장된 광고 보상에서 보여주는 항목일 경우
            if (Scene_Lobby.Get().isCanWatchVideoAdv)
            {
                if (index == 0)
                {
                    PostBoxCell cell = item.Target.GetComponent<PostBoxCell>();
                    cell.InitializeVideoAdv(this, draggablePanel);
                }
                else
                {
                    // 이벤트 목록 규약 (이벤트 정보 갱신)
                    TPost post = _posts[index - 1];

                    PostBoxCell cell = item.Target.GetComponent<PostBoxCell>();
                    cell.Initialize(post, this, draggablePanel);
                }
            }
            else
            {
                TPost post = _posts[index];

                PostBoxCell cell = item.Target.GetComponent<PostBoxCell>();
                cell.Initialize(post, this, draggablePanel);
            }
            
        }, false);
    }

    public void OnGetAll()
    {
        if (_posts != null)
        {
            // 받을 수 있으면 물어본다
            bool isAbleToGet = false;
            for (int i = 0; i < _posts.Count; i++)
            {
                // Only ITEM posts make the bulk request worthwhile; other types need their own
                // display and are claimed one by one.
                if (_posts[i].type == (byte)POSTTYPE.ITEM)
                {
                    isAbleToGet = true;
                    break;
                }
            }

            // 받을게 없다면 넘긴다
            if (false == isAbleToGet)
            {
				return;
            }

            // GetPost로 전송
            RequestGetPost request = new RequestGetPost();
            // One request with -1 replaces a request per post.
            request.postID = -1;
            ClientManager.SendPacket(Packet.Type.POSTBOX_GET, request);
		}
    }

    public void OnClose()
    {
        // 패널 닫기
        gameObject.SetActive(false);
    }

    public void OnGetPostResult(List<TPost> posts, bool refresh = true)
    {
		// 리스트 저장
		_posts = posts;

        // 리프레시
        RefreshBadge();

		if (refresh)
		{
			Refresh();
        }
    }

	public void OnGetAllSuccess(string message)
	{
		DestroyAll();

        GameManager.Get().showAlert(message, Panel_Alert.ButtonType.OKAY, null);

        RefreshBadge();
    }

    public void OnGetSuccess(long postID, string message, int gachaSkinID, int gachaSkinDayCount)
    {
        TPost post = null;

        // 포스트 리스트에서 찾아서 지운다.
        int index = 0;
        // When a match is found the loop stops with index on it; otherwise index ends at Count and
        // nothing is removed.
        for (index = 0; index < _posts.Count; index++)
        {
            post = _posts[index];
            if (post.postID == postID)
            {
                break;
            }
        }

        if (index >= 0 && index < _posts.Count)
        {
            _posts.RemoveAt(index);
        }

        // A positive skin ID replaces the item and count, so the display shows the drawn skin and
        // its day count.
        if (post != null && gachaSkinID > 0)
        {
            post.itemID = gachaSkinID;
            post.itemCount = gachaSkinDayCount;
        }

        Refresh();

        RefreshBadge();

        if (post == null)
        {
            return;
        }

        // 광고 보상은 별도의 연출을 진행한다
        if (post.type == (byte)POSTTYPE.VIDEO_AD ||
            post.type == (byte)POSTTYPE.VIDEO_AD_BONUS ||
            post.type == (byte)POSTTYPE.VIDEO_AD_EVENT)
        {
            if (Scene_Lobby.Get() != null)
                Scene_Lobby.Get().videoAdvResult.Show(post);
        }

        else if (post.type == (byte)POSTTYPE.CHATBALLOON_GACHA_CAPSULE)
        {
            Scene_Lobby.Get().chatballoonGachaPanel.ShowItems(new List<int>() { post.itemID }, new List<int>() { post.itemCount });
        }

        else if (post.type == (byte)POSTTYPE.AWESOMEPACK || post.type == (byte)POSTTYPE.WELCOME_GIFT)
        {
            Scene_Lobby.Get().awesomepackPanel.ShowItems(new List<int>() { post.itemID }, new List<int>() { post.itemCount },
                post.type == (byte)POSTTYPE.WELCOME_GIFT ? "EVENT_WELCOMEPACK" : "awesome_pack");
            
            // After this display the list is fetched again from the server.
            RequestPosts();
        }

        // 뽑기인 경우 보여준다.
        else if (post.type == (byte)POSTTYPE.GACHA_CAPSULE)
        {
            ResourceItem cs = ResourceManager.Get().getItemByID(post.itemID);
            if (cs != null)
            {
                Panel_CapsuleOpening opening = Scene_Lobby.Get().nameTagCapsulePanel;
                opening.backgroud.color = Color.black;
                // Raises the capsule panel's depth so it draws above the mailbox; it plays only if
                // the item resource exists.
                opening.gameObject.GetComponent<UIPanel>().depth = 30;
                opening.Play(cs, post.itemCount);
            }
        }

        else if (post.type == (byte)POSTTYPE.ITEM)
        {
            GameManager.Get().showAlert(message, Panel_Alert.ButtonType.OKAY, null);
        }
    }

	private void DestroyAll()
	{
		// Walks backward so RemoveAt doesn't shift posts not yet checked; the list is rebuilt
		// after each removal.
		for (int i = _posts.Count - 1; i >= 0; i--)
		{
			if (_posts[i].type != (byte)POSTTYPE.ITEM)
			{
				continue;
			}

			_posts.RemoveAt(i);

			Refresh();
		}
	}

    public void RefreshBadge()
    {
        // 아이템이 있으면
        if ((_posts.Count + (Scene_Lobby.Get().isCanWatchVideoAdv? 1 : 0)) > 0)
        {
            postBoxBadge.SetActive(true);
        }
        else
        {
            postBoxBadge.SetActive(false);
        }

        postBoxBadgeLabel.text = "" + (_posts.Count + (Scene_Lobby.Get().isCanWatchVideoAdv? 1 : 0));
    }

	public override bool OnBack()
	{
		// Returns false when the panel isn't open; true means this panel consumed the back press
		// by closing itself.
		if (isOpen == false)
		{
            return false;
        }
		else
		{
			OnClose();
		}

		return true;
	}
}
