namespace QuasaLia.WAModel.Projects
{
    /// <summary>
    /// Status of a project, stored by name in project.Status.
    /// </summary>
    public enum ProjectStatus
    {
        Running,
        Succeed
    }
}
