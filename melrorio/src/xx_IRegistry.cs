namespace melrorio
{
    public interface xx_IRegistry
    {
        void LoadRegistryValues(xx_Registry registry);
        void SaveRegistryValues(xx_Registry registry);
    }
}
