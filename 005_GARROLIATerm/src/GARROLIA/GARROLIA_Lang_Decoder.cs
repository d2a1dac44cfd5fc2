/*
 * Turns a language code, decoded against a hardware ID, into the list of languages the program may
 * offer. The constructor and SetLangCode both store the code and rebuild the list through
 * ExtractLangCode, which clears the list first. An empty code gives English only, and so does a
 * code the license decoder rejects; an accepted code enables languages from the bits of vParam1
 * and vParam2, plus a fixed set of country entries. IsLangEnabled and EnabledLangList read the
 * rebuilt list.
 */
using System;
using System.Collections.Generic;
using EVLELOR;

namespace GARROLIA
{
    public class GARROLIA_Lang_Decoder
    {

        private string _Lang_code = "";
        private string _HWID;

        /// <summary>
        /// Rebuilt in place on every code change; EnabledLangList hands out this same instance, so
        /// callers see it cleared and refilled after SetLangCode.
        /// </summary>
        private List<GARROLIA_Language> _EnabledLangList;

        public string HWID
        {
            get { return _HWID; }
        }
        public string Lang_Code
        {
            get { return _Lang_code; }
        }
        public List<GARROLIA_Language> EnabledLangList
        {
            get { return _EnabledLangList; }
        }
 
        public GARROLIA_Lang_Decoder(string HWID, string LANG_CODE)
        {
            _HWID = HWID;
            _Lang_code = LANG_CODE;
            // The list must exist before ExtractLangCode runs, because that method starts by
            // clearing it.
            _EnabledLangList = new List<GARROLIA_Language>();

            ExtractLangCode();
        }

        public void SetLangCode(string LANG_CODE)
        {
            _Lang_code = LANG_CODE;
            ExtractLangCode();
        }

        /// <summary>
        /// Linear search of the current list by LangID; returns true if any entry matches.
        /// </summary>
        public bool IsLangEnabled(string LangID)
        {
            return _EnabledLangList.Find(l => l.LangID == LangID) != null;
        }

        private void ExtractLangCode()
        {
            _EnabledLangList.Clear();

            GalveLor.License_Manager.License_Decoder Dec = new GalveLor.License_Manager.License_Decoder();
            GalveLor.License_Manager.License_DataStruct aa_lic = new GalveLor.License_Manager.License_DataStruct();

            // Only an exact empty string takes this branch, and the decoder is not consulted.
            if (_Lang_code == "") //emulate only english
            {
                _EnabledLangList.Add(new GARROLIA_Language("English", "EN"));
                return;
            }


            // Each language is one bit, tested by masking with 2 to the power of its index, and
            // any nonzero result counts as enabled: vParam1 = 3 enables English and Hungarian, and
            // vParam2 = 4 enables Slovenian. vParam1 uses bits 0 to 11 and 13 to 15, and vParam2
            // uses bits 0 to 2. The 26 country entries that follow are added on every accepted
            // code, so this branch always yields a non-empty list, although the list can lack
            // English.
            if (Dec.DecodingLicenseCode(HWID, _Lang_code, ref aa_lic))
            {
                //EN
                if (Convert.ToBoolean(aa_lic.vParam1 & (int)Math.Pow(2, 0)))
                { _EnabledLangList.Add(new GARROLIA_Language("English", "EN")); }
                //HU
                if (Convert.ToBoolean(aa_lic.vParam1 & (int)Math.Pow(2, 1)))
                { _EnabledLangList.Add(new GARROLIA_Language("Hungarian", "HU")); }
                //SV
                if (Convert.ToBoolean(aa_lic.vParam1 & (int)Math.Pow(2, 2)))
                { _EnabledLangList.Add(new GARROLIA_Language("Swedish", "SV")); }
                //PL
                if (Convert.ToBoolean(aa_lic.vParam1 & (int)Math.Pow(2, 3)))
                { _EnabledLangList.Add(new GARROLIA_Language("Polish", "PL")); }
                //DE
                if (Convert.ToBoolean(aa_lic.vParam1 & (int)Math.Pow(2, 4)))
                { _EnabledLangList.Add(new GARROLIA_Language("German", "DE")); }
                //RU
                if (Convert.ToBoolean(aa_lic.vParam1 & (int)Math.Pow(2, 5)))
                { _EnabledLangList.Add(new GARROLIA_Language("Russian", "RU")); }
                //RO
                if (Convert.ToBoolean(aa_lic.vParam1 & (int)Math.Pow(2, 6)))
                { _EnabledLangList.Add(new GARROLIA_Language("Romanian", "RO")); }
                //AR
                if (Convert.ToBoolean(aa_lic.vParam1 & (int)Math.Pow(2, 7)))
                { _EnabledLangList.Add(new GARROLIA_Language("Arabian", "AR")); }
                //IT
                if (Convert.ToBoolean(aa_lic.vParam1 & (int)Math.Pow(2, 8)))
                { _EnabledLangList.Add(new GARROLIA_Language("Italian", "IT")); }
                //FR
                if (Convert.ToBoolean(aa_lic.vParam1 & (int)Math.Pow(2, 9)))
                { _EnabledLangList.Add(new GARROLIA_Language("French", "FR")); }
                //ES
                if (Convert.ToBoolean(aa_lic.vParam1 & (int)Math.Pow(2, 10)))
                { _EnabledLangList.Add(new GARROLIA_Language("Spanish", "ES")); }
                //NL
                if (Convert.ToBoolean(aa_lic.vParam1 & (int)Math.Pow(2, 11)))
                { _EnabledLangList.Add(new GARROLIA_Language("Dutch", "NL")); }
                //TR
                if (Convert.ToBoolean(aa_lic.vParam1 & (int)Math.Pow(2, 13)))
                { _EnabledLangList.Add(new GARROLIA_Language("Turkish", "TR")); }
                //SR
                if (Convert.ToBoolean(aa_lic.vParam1 & (int)Math.Pow(2, 14)))
                { _EnabledLangList.Add(new GARROLIA_Language("Serbian", "SR")); }
                //HR
                if (Convert.ToBoolean(aa_lic.vParam1 & (int)Math.Pow(2, 15)))
                { _EnabledLangList.Add(new GARROLIA_Language("Croatian", "HR")); }
                //DK
                if (Convert.ToBoolean(aa_lic.vParam2 & (int)Math.Pow(2, 0)))
                { _EnabledLangList.Add(new GARROLIA_Language("Danish", "DK")); }
                //CZ
                if (Convert.ToBoolean(aa_lic.vParam2 & (int)Math.Pow(2, 1)))
                { _EnabledLangList.Add(new GARROLIA_Language("Czech", "CZ")); }
                //SL
                if (Convert.ToBoolean(aa_lic.vParam2 & (int)Math.Pow(2, 2)))
                { _EnabledLangList.Add(new GARROLIA_Language("Slovenian", "SL")); }

                //Non-Language based, always displayed languages:
                //AU, AT, BE, BA, BR, BG, EE, GR, IR, IE, IL, JP, KZ, KE, KW, LV, NO, PT, SA, RS, SG, SK, CH, TW, AE, CT

                //AU
                _EnabledLangList.Add(new GARROLIA_Language("Australia", "AU"));
                //AT
                _EnabledLangList.Add(new GARROLIA_Language("Austria", "AT"));
                //BE
                _EnabledLangList.Add(new GARROLIA_Language("Belgium", "BE"));
                //BA
                _EnabledLangList.Add(new GARROLIA_Language("Bosnia", "BA"));
                //BR
                _EnabledLangList.Add(new GARROLIA_Language("Brazil", "BR"));
                //BG
                _EnabledLangList.Add(new GARROLIA_Language("Bulgaria", "BG"));
                //EE
                _EnabledLangList.Add(new GARROLIA_Language("Estonia", "EE"));
                //GR
                _EnabledLangList.Add(new GARROLIA_Language("Greece", "GR"));
                //IR
                _EnabledLangList.Add(new GARROLIA_Language("Iran", "IR"));
                //IE
                _EnabledLangList.Add(new GARROLIA_Language("Ireland", "IE"));
                //IL
                _EnabledLangList.Add(new GARROLIA_Language("Israel", "IL"));
                //JP
                _EnabledLangList.Add(new GARROLIA_Language("Japan", "JP"));
                //KZ
                _EnabledLangList.Add(new GARROLIA_Language("Kazakhstan", "KZ"));
                //KE
                _EnabledLangList.Add(new GARROLIA_Language("Kenya", "KE"));
                //KW
                _EnabledLangList.Add(new GARROLIA_Language("Kuwait", "KW"));
                //LV
                _EnabledLangList.Add(new GARROLIA_Language("Latvia", "LV"));
                //NO
                _EnabledLangList.Add(new GARROLIA_Language("Norway", "NO"));
                //PT
                _EnabledLangList.Add(new GARROLIA_Language("Portugal", "PT"));
                //SA
                _EnabledLangList.Add(new GARROLIA_Language("SaudiArabia", "SA"));
                //RS
                _EnabledLangList.Add(new GARROLIA_Language("Serbia", "RS"));
                //SG
                _EnabledLangList.Add(new GARROLIA_Language("Singapore", "SG"));
                //SK
                _EnabledLangList.Add(new GARROLIA_Language("Slovakia", "SK"));
                //CH
                _EnabledLangList.Add(new GARROLIA_Language("Switzerland", "CH"));
                //TW
                _EnabledLangList.Add(new GARROLIA_Language("Taiwan", "TW"));
                //AE
                _EnabledLangList.Add(new GARROLIA_Language("United Arab Emirates", "AE"));
                //CT
                _EnabledLangList.Add(new GARROLIA_Language("Catalan", "CT"));

            }
            else
            {
                // A rejected code falls back to English only, the same result as an empty code.
                _EnabledLangList.Add(new GARROLIA_Language("English", "EN"));
            }
        }
    }
}
