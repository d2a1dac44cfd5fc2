namespace GARROLIA_LENEL
{
    /// <summary>
    /// Struktúra a tulajdonost, és a hozzá rendelt kártyát együtt tároló objektumok számának csökkentésére. Előnye, hogy egy példányban tárolja a tulajdonosi adatokat több kártya esetén.
    /// </summary>
    public sealed class DatabaseOwnerWithCards
    {
        public int GID_OID
        {
            get;
            set;
        }

        public int OID
        {
            get;
            set;
        }

        public string OwnerExtId
        {
            get;
            set;
        }

        public string LastName
        {
            get;
            set;
        }

        public string FirstName
        {
            get;
            set;
        }

        public string MidName
        {
            get;
            set;
        }

        public string Address
        {
            get;
            set;
        }

        public string Phone
        {
            get;
            set;
        }

        public int GID_CID
        {
            get;
            set;
        }

        public int CID
        {
            get;
            set;
        }

        public string CardExtId
        {
            get;
            set;
        }

        public string Code
        {
            get;
            set;
        }

        public bool IsCardDeleted
        {
            get;
            set;
        }
    }
}
