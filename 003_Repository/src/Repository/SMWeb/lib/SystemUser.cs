namespace com.@ref.lib.entities
{
    /// <summary>
    /// A user of the UserManager table who may log in.
    /// </summary>
    public class SystemUser
    {
        public string UserIdentity { get; set; }
        public string Description { get; set; }
        public string AccessPriviladges { get; set; }

        /// <summary>
        /// Whether the user's access rights hold the right.
        /// </summary>
        public bool CheckAccessPriviladges(string accessPriviladge)
        {
            return AccessPriviladges.IndexOf(accessPriviladge) >= 0;
        }
    }
}
