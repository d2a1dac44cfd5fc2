/*
 * Holds one badge record built from a WMI ManagementObject, copying its ID, Badgekey and PersonID
 * properties into typed properties; the empty constructor leaves all three at their defaults.
 */
using System;
using System.Management;
using System.Net.Sockets;
using System.Windows.Forms;
using GalveLor;

using GARROLIA_LENEL.Config;


using GARROLIA_LENEL.Common;

namespace GARROLIA_LENEL.Common
{
    public class Lnl_Badge
    {
        
        public int ID { get; set; }
        public string BadgeKey { get; set; }                //.Badgekey
        public int PersonID { get; set; }               //.PersonID ... LENEL ID (Lenel Kartentisch)
        


        public Lnl_Badge()
        {
            
        }

        public Lnl_Badge(ManagementObject m)
        {

            // Convert maps a missing (null) value to 0 here, and to an empty string for BadgeKey.
            ID = Convert.ToInt32(m["ID"]);
            BadgeKey = Convert.ToString(m["Badgekey"]);
            PersonID = Convert.ToInt32(m["PersonID"]);
           
        }


    }
}
