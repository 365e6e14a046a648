namespace CALDEREN.Utility
{
    public static class IoLinkMaster
    {
        /// <summary>
        /// Subindex 0: the whole parameter of an ISDU index.
        /// </summary>
        public const int ReadOnly = 0;
    }
}
