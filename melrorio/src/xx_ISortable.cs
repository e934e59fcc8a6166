namespace melrorio
{
    public interface xx_ISortable
    {
        xx_ISortableSync SortableDisplayUpdate { get; set; }
        void SortAccending();
        void SortDescending();
    }

    public interface xx_ISortableSync
    {
        void SynchronizeISortable(xx_BaseFormSortInfo sortInfo);
    }
}
