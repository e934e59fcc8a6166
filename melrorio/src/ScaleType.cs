namespace melrorio
{
    public enum ScaleType
    {
        Proportional,
        NonProportional,
        FitX,
        FitY
    }
}
