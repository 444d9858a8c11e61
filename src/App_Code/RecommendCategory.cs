namespace QuasaLia.WAModel.Projects
{
    /// <summary>
    /// The recommendation lists of the home (index) page and the discover page, stored by name in recommended.Category.
    /// </summary>
    public enum RecommendCategory
    {
        IndexRecommend,
        IndexHot,
        IndexSucceed,
        DiscoverRecommend,
        DiscoverHot,
        DiscoverSucceed
    }
}
