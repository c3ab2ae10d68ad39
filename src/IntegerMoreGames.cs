/*
 * Links the game to an Android Java helper class for a web view, share sheet, rate, promo and
 * toast popups, and a back-button exit page. Each call opens that Java class in a using block and
 * calls one of its static methods, so the handle is released right after. Two flags,
 * IsMoreGamesShowing and IsExitShowing, hold which web view Unity believes is open. Update reads
 * them on Escape, and unityhideWebView clears them.
 */
using UnityEngine;

public class IntegerMoreGames : MonoBehaviour
{

    [HideInInspector]
    public bool IsMoreGamesShowing;

    [HideInInspector]
    public bool IsExitShowing;

    [HideInInspector]
    public string MoreGamesURL;

    [HideInInspector]
    public string ExitPageURL;

    [HideInInspector]
    public string GameObjName;

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Reads the Java class's static field mContext and calls setupViewStatic on that object, which
    /// is not a static call.
    /// </summary>
    public void AndroidCallNonStatic()
    {
        using (AndroidJavaClass cls_OverrideActivity = new AndroidJavaClass("com.bribevia.moregames.webViewClass"))
        {
            using (AndroidJavaObject curActivity = cls_OverrideActivity.GetStatic<AndroidJavaObject>("mContext"))
            {
                curActivity.Call("setupViewStatic");
            }
        }
    }

    public void AndroidCallStatic()
    {
        using (AndroidJavaClass cls_OverrideActivity =
            new AndroidJavaClass("com.bribevia.moregames.webViewClass"))
        {
            // Opens MoreGamesURL but does not set IsMoreGamesShowing, so Update will not treat
            // this view as open.
            cls_OverrideActivity.CallStatic("showWebView", MoreGamesURL,AdIDs.GamePackageName);
        }
    }


    void OnGUI()
    {

   }

    public void ShowMoreGames()
    {
        // Opens the store page with Application.OpenURL, without the Java helper.
        Application.OpenURL("https://play.google.com/store/apps/developer?id=DradaRo%20Studio&hl=en");
    }

    public void Share()
    {
        using (AndroidJavaClass cls_OverrideActivity =
            new AndroidJavaClass("com.bribevia.moregames.webViewClass"))
        {
            // The text is the name and description joined by a newline, for example "Bike Race"
            // and "Go fast" become "Bike Race\nGo fast".
            cls_OverrideActivity.CallStatic("nativeshare", AdIDs.GameUrl,AdIDs.GameName+"\n"+AdIDs.Description);
        }
    }

    public void ShowRatePopup()
    {
        Debug.Log("Showing Rate popup");
        using (AndroidJavaClass cls_OverrideActivity =
            new AndroidJavaClass("com.bribevia.moregames.webViewClass"))
        {
            cls_OverrideActivity.CallStatic("showRatePopup", AdIDs.GameName);
        }
    }

    public void ShowPromoPopup(string Description)
    {
        Debug.Log("Showing Rate popup");
        using (AndroidJavaClass cls_OverrideActivity =
            new AndroidJavaClass("com.bribevia.moregames.webViewClass"))
        {
            // Sends GameObjName and the method name "PromoCallBack" along with the text. Nothing
            // in this class sets GameObjName.
            cls_OverrideActivity.CallStatic("showPromo", AdIDs.GameName, GameObjName, "PromoCallBack", Description);
        }
    }

    public void ShowToast(string message)
    {
        Debug.Log("Showing Rate popup");
        using (AndroidJavaClass cls_OverrideActivity =
            new AndroidJavaClass("com.bribevia.moregames.webViewClass"))
        {
            cls_OverrideActivity.CallStatic("showToastMessage", message);
        }
    }

    /// <summary>
    /// Clearing both flags means the next Escape press opens the exit page again rather than trying
    /// to hide a view that is already gone.
    /// </summary>
    void unityhideWebView(string str)
    {
        print("---unityhidewebview---");
        IsMoreGamesShowing = false;
        IsExitShowing = false;
    }

    void unityhideGplus(string str)
    {
        print("---unity hide gplus---");

        // Invoke finds these methods by name, so renaming HideGplus or ShowGplus breaks the calls
        // without an error. The hide runs at 2 s and the show half a second later.
        Invoke("HideGplus", 2);
        Invoke("ShowGplus", 2.5f);
    }


    public void ShowGplus()
    {
        GPlus.Instance.Show();
    }

    public void HideGplus()
    {
        GPlus.Instance.Hide();
    }

    // Update is called once per frame
    void Update()
    {
        // On Android the back button arrives as KeyCode.Escape.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            print("---pluginTest backSPace pressed");
            using (AndroidJavaClass cls_OverrideActivity =
                new AndroidJavaClass("com.bribevia.moregames.webViewClass"))
            {
                // The checks run in order, so a more-games view is closed before the exit page is
                // considered. A press with nothing open shows the exit page, and the next press
                // hides it.
                if (IsMoreGamesShowing)
                {
                    cls_OverrideActivity.CallStatic("hideWebView");
                    IsMoreGamesShowing = false;
                }
                else if (IsExitShowing)
                {
                    Debug.Log("Is Showing already.. hiding now");
                    cls_OverrideActivity.CallStatic("hideWebView");
                    IsExitShowing = false;

                }
                else
                {
                    Debug.Log("Is hide already.. showing now");
                    cls_OverrideActivity.CallStatic("showWebView", ExitPageURL,AdIDs.GamePackageName);
                    IsExitShowing = true;
                }

            }

        }
    }
}
