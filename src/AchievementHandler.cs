/*
 * Turns counts of found items, found groups and filled groups into percentage values and reports
 * them as achievement progress through Unity's Social API. Each value is computed locally and sent
 * to a fixed achievement ID. ItemFound reports only after AndroidSignIn's singleton records a
 * successful sign-in, while GroupFound and GroupFilled report without that check. Every report
 * passes an empty callback, so its success result is ignored.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public static class AchievementHandler
{
    public static void ItemFound(int foundCount, int totalCount)
    {
        // Each threshold divides progress by that fraction of the total. For example, 5 found of
        // 40 gives 500 / 10 = 50 for the 25% achievement and 12.5 for the 100% one. Values are not
        // capped, so 20 of 40 gives 200 here.
        float achiev25 = foundCount * 100f / ( totalCount * 0.25f );
        float achiev50 = foundCount * 100f / ( totalCount * 0.5f );
        float achiev75 = foundCount * 100f / ( totalCount * 0.75f );
        float achiev100 = foundCount * 100f / ( totalCount * 1f );

        Debug.Log( "Percentage of progress for items found: " + achiev100 );

        // This relies on hasSignedIn, which AndroidSignIn sets from its sign-in callback.
        if ( AndroidSignIn.instance.hasSignedIn )
        {
            Social.ReportProgress( "ACHIEVEMENT_ID_ITEMS_25", achiev25, ( bool success ) => { } );

            Social.ReportProgress( "ACHIEVEMENT_ID_ITEMS_50", achiev50, ( bool success ) => { } );

            Social.ReportProgress( "ACHIEVEMENT_ID_ITEMS_75", achiev75, ( bool success ) => { } );

            Social.ReportProgress( "ACHIEVEMENT_ID_ITEMS_100", achiev100, ( bool success ) => { } );
        }
    }

    public static void GroupFound( int foundCount, int totalCount )
    {
        float achiev50 = foundCount * 100f / ( totalCount * 0.5f );
        float achiev100 = foundCount * 100f / ( totalCount * 1f );

        Debug.Log( "Percentage of progress for groups found: " + achiev100 );

        Social.ReportProgress( "ACHIEVEMENT_ID_GROUPS_50", achiev50, ( bool success ) => { } );

        Social.ReportProgress( "ACHIEVEMENT_ID_GROUPS_100", achiev100, ( bool success ) => { } );
    }

    public static void GroupFilled( int filledCount )
    {
        // Any filled group completes this achievement at once (100), and zero leaves it at 0.
        float firstFill = filledCount > 0 ? 100f : 0f;

        Social.ReportProgress( "ACHIEVEMENT_ID_GROUP_FILLED_FIRST", firstFill, ( bool success ) => { } );

        // Ten percent per filled group, so 3 filled reports 30 and 10 filled reaches 100.
        Social.ReportProgress( "ACHIEVEMENT_ID_GROUP_FILLED_TEN", filledCount * 10f, ( bool success ) => { } );
    }
}
