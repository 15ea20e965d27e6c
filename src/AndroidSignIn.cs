/*
 * Keeps one persistent object that activates Google Play Games, signs the player in, and records
 * the outcome in hasSignedIn. AchievementHandler.ItemFound reads that flag. Start tries a silent
 * sign-in first, then an interactive one if the local user is not yet authenticated, and both
 * attempts report through SignInCallback. Start also subscribes this object's handlers to the
 * Progress events.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class AndroidSignIn : MonoBehaviour
{
    public static AndroidSignIn instance { get; private set; }

    public bool hasSignedIn { get; private set; }

    void Awake()
    {
        // The first instance becomes the singleton and survives scene loads, and any later copy
        // destroys its own GameObject.
        if ( instance == null )
        {
            instance = this;
            DontDestroyOnLoad( gameObject );
        }
        else
        {
            Destroy( gameObject );
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        var config = new PlayGamesClientConfiguration.Builder().Build();
        PlayGamesPlatform.DebugLogEnabled = true;
        // InitializeInstance comes before Activate, and Activate makes Play Games the active
        // Social platform that Social.ReportProgress calls go to.
        PlayGamesPlatform.InitializeInstance( config );
        PlayGamesPlatform.Activate();
        Debug.Log( "Activated API - succeeded" );
        PlayGamesPlatform.Instance.Authenticate( SignInCallback, true );

        // The check runs right after the silent attempt, and an interactive prompt is requested if
        // that attempt has not authenticated the user.
        if(!PlayGamesPlatform.Instance.localUser.authenticated)
        {
            PlayGamesPlatform.Instance.Authenticate( SignInCallback, false );
        }

        // subscribe to achievement events
        Progress.ItemFound += ItemFound;
        Progress.GroupFound += GroupFound;
        Progress.GroupFilled += GroupFilled;
    }

    void SignInCallback( bool success )
    {
        // Each callback overwrites the flag, so it reflects the most recent attempt.
        hasSignedIn = success;

        if ( success )
        {
            Debug.Log( "Sign-in succeeded. Signed in as: " + Social.localUser.userName );
        }
        else
        {
            Debug.Log( "Sign-in failed." );
        }
    }

    public void ItemFound( int foundCount, int totalCount )
    {
        
    }

    public void GroupFound( int foundCount, int totalCount )
    {

    }

    public void GroupFilled( int filledCount )
    {
        
    }
}
