/*
 * Estimates damage per second as attack divided by attack speed, summed over a set of avatars. A
 * dps_params value records which of three sources it was built from: a user's avatar data list, a
 * live team, or a single avatar container. calc_dps switches on that tag to the matching helper,
 * and each helper truncates every avatar's share to int before adding it.
 */
using UnityEngine;
using System.Collections.Generic;


public class util_dps
{
    /// <summary>
    /// Tagged holder: each constructor fills only the fields for its own source, nulls the rest and
    /// sets _type, so getters for the other sources return null.
    /// </summary>
    public struct dps_params
    {
        public enum e_type
        {
            by_st_avatar_list,
            by_avatar_team,
            by_avatar,
        }
        
        
        
        private FenteRio.user_info _user_info;
        private List< FenteRio.st_avatar > _st_avatar;
        private obj_avatar_team _avatar_team;
        public obj_container _avatar;

        private e_type _type;
        
        
        /// <summary>
        /// The user info given here is later passed to the stat helper together with each avatar in
        /// the list.
        /// </summary>
        public dps_params( FenteRio.user_info p_user_info, List< FenteRio.st_avatar > p_st_avatar_list )
        {
            _user_info = p_user_info;
            _st_avatar = p_st_avatar_list;
            _avatar_team = null;
            _avatar = null;
            _type = e_type.by_st_avatar_list;
        }
        
        
        public dps_params( obj_avatar_team p_avatar_team )
        {
            _user_info = null;
            _st_avatar = null;
            _avatar_team = p_avatar_team;
            _avatar = null;
            _type = e_type.by_avatar_team;
        }
        
        
        public dps_params( obj_container p_avatar )
        {
            _user_info = null;
            _st_avatar = null;
            _avatar_team = null;
            _avatar = p_avatar;
            _type = e_type.by_avatar;
        }
        
                public FenteRio.user_info get_param__user_info()
        {
            return _user_info;
        }
        
        
        public List< FenteRio.st_avatar > get_param__st_avatar_list()
        {
            return _st_avatar;
        }
        
        
        public obj_avatar_team get_param__avatar_team()
        {
            return _avatar_team;
        }
        
        
        public obj_container get_param__avatar()
        {
            return _avatar;
        }
        
        
        public e_type get_type()
        {
            return _type;
        }


    }

    public util_dps()
    {
    }
    
        
    public static int calc_dps( ref dps_params p_dps_params )
    {
        switch ( p_dps_params.get_type() )
        {
            case dps_params.e_type.by_st_avatar_list :
                return calc_dps__by_st_avatar( ref p_dps_params );
                
            case dps_params.e_type.by_avatar_team :
                return calc_dps__by_obj_avatar_team( ref p_dps_params );
            
            case dps_params.e_type.by_avatar :
                return calc_dps__by_avatar( ref p_dps_params );
            
            // An unrecognised tag is logged and yields 0.
            default:
                log_reporter.ReportError( "calc_dps() :: unexpected param." );
                break;
        }
        
        return 0;
    }

   
    /// <summary>
    /// A null container gives 0. Otherwise its buffs are rebuilt before the stats are read, e.g.
    /// atk 120 at attack speed 1.5 gives 80.
    /// </summary>
    private static int calc_dps__by_avatar( ref dps_params p_dps_params )
    {
        int	dps = 0;
        

        obj_container obj_avatar = p_dps_params.get_param__avatar();
        if ( null != obj_avatar )
        {
            obj_avatar.rebuild_buff();
            
            dps += (int)(obj_avatar._stat.get_atk() / obj_avatar._stat.get_atk_speed());
        }
        
        return dps;
    }

    private static int calc_dps__by_obj_avatar_team( ref dps_params p_dps_params )
    {
        obj_avatar_team avatar_team = p_dps_params.get_param__avatar_team();
        int dps = 0;

        // The team must be non-null. Empty slots are skipped, and each member's buffs are rebuilt
        // before its stats are read.
        for ( int i = 0; i < avatar_team.get_number_of_team_members(); ++i )
        {
            obj_container obj_avatar = avatar_team.get_avatar_container_from_team_slot( i );
            if ( null == obj_avatar )
            {
                continue;
            }
            
            obj_avatar.rebuild_buff();
            
            dps += (int)(obj_avatar._stat.get_atk() / obj_avatar._stat.get_atk_speed());
        }

        return dps;
    }

    
    private static int calc_dps__by_st_avatar( ref dps_params p_dps_params )
    {
    
        int	dps = 0;

        List< FenteRio.st_avatar > st_avatar_list = p_dps_params.get_param__st_avatar_list();
        // The list must be non-null, since Count is read before any check. An empty list or
        // missing user info returns 0.
        if ( st_avatar_list.Count <= 0 )
        {
            return 0;
        }

        FenteRio.user_info my_user_info = p_dps_params.get_param__user_info();
        if ( null == my_user_info )
        {
            return 0;
        }

        util_avatar_stat.avatar_stat_data result_avatar_stat;
        // One stat struct is created here and passed by ref to the stat helper for every avatar in
        // the list.
        result_avatar_stat = new util_avatar_stat.avatar_stat_data();

        for ( int i = 0; i < st_avatar_list.Count; ++i )
        {
            FenteRio.st_avatar st_avatar = st_avatar_list[i];
            if ( null == st_avatar )
            {
                continue;
            }


            util_avatar_stat
                .get_result_stat_from_st_avatar( my_user_info, st_avatar, ref result_avatar_stat );

            // Each share is cast to int before summing, so two avatars with atk 100 at speed 0.8
            // give 125 + 125 = 250, while atk 10 at speed 0.95 gives 10.53, which becomes 10.
            dps += (int)( (float)result_avatar_stat._atk / (float)result_avatar_stat._attack_speed );
        }

        return dps;
    }

}
