namespace melrorio.Authorisations.My.Core
{
    public class xx_Path : melrorio.xx_Path
    {
    }
}
