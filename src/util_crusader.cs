/*
 * Reports whether every avatar of the given user is out of hp, by looking up each avatar's id in
 * the crusader status table on the web singleton's own user info.
 */
using UnityEngine;

public class util_crusader
{
    

    public static bool is_opponent_team_defeated( FenteRio.user_info p_user_info )
    {
        // Without crusader data the team never counts as defeated.
        if ( null == FenteRio.web.singleton._user_info._st_crusader )
            return false;

        for ( int i = 0; i < p_user_info._st_avatar_list.Count; ++i )
        {
            FenteRio.st_avatar st_avatar = p_user_info._st_avatar_list[i];

            if ( null == st_avatar )
            {
                continue;
            }

            // An avatar with no status entry counts as alive. Null avatars are skipped, and a null
            // status counts as defeated. An empty list returns true.
            if ( false == FenteRio.web.singleton._user_info._st_crusader._st_avatar_status_dic.ContainsKey( st_avatar._id ) )
            {
                return false;
            }

            FenteRio.st_crusader.st_avatar_status avatar_status = FenteRio.web.singleton._user_info._st_crusader._st_avatar_status_dic[ st_avatar._id ];
            if ( null != avatar_status && 0 < avatar_status._hp )
            {
                // 적팀에 hp가 있으면 끝.
                return false;
            }
        }

        return true;
    }

}
