namespace EVLELOR
{
    public static partial class GARROLIA_AOL
    {
        /// <summary>An operation on a setting group (no object id or name), described by Details.</summary>
        public static void Add(GARROLIA_Object_Type ObjType, AOL_Operation_Type isOp, string Details, GARROLIA_User User)
        {
            Add(ObjType, null, null, "", isOp, Details, User);
        }
    }
}
