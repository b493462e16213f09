namespace Alritec.Framework.Plugin.Core.CollaborativeEdition
{
    public enum OrganType
    {
        Head
    }

    /// <summary>
    /// Edition of this installation: the collaborative edition and the organ type it runs at.
    /// </summary>
    public static class Host
    {
        public static bool IsCollaborativeEdition;

        public static OrganType OrganType;
    }
}
