/*
 * Holds one process-wide Settings instance in a static field, unset here.
 */
namespace RAGEComputer
{
    public static class CurrentSettings
    {
        public static Settings Current;
    }
}
