/*
 * Holds one cardholder record read from a WMI ManagementObject, copying the name and phone
 * properties and building a single Address string from the ADDR1, CITY and ZIP properties.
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
    public class Lnl_Cardholder
    {
		public int ID { get; set; }                                 //GARROLIA-Personal-Nr
        public string Firstname { get; set; }                       //.Firstname
        public string Midname { get; set; }                         //.Midname
        public string Lastname { get; set; }                        //.Lastname
        public string Address { get; set; }                         //.ADDR1 + .CITY + .ZIP
        public string Phone1 { get; set; }                          //.OPHONE



		public Lnl_Cardholder()
		{

		}
        public Lnl_Cardholder(ManagementObject m)
        {
            ID = Convert.ToInt32(m["ID"]);
            // The as-casts give null instead of throwing when a property is null or not a string.
            Firstname = (m["Firstname"] as string);
            Midname = (m["Midname"] as string);
            Lastname = (m["Lastname"] as string);

            Address = (m["ADDR1"] as string);

            Phone1 = (m["OPHONE"] as string);

            string cit = (m["CITY"] as string);
            string zip = (m["ZIP"] as string);

            string addr = cit + " " + zip;
            // The suffix is added only when city or zip has non-blank text: ADDR1 "X", CITY "Y",
            // ZIP "Z" gives "X - Y Z"; with CITY and ZIP both null, addr is " ", trims to empty,
            // and Address stays ADDR1, possibly null.
            if(addr.Trim() != "")Address = Address + " - " + addr; 
        }


    }
}
