// Stand-in for MetroFramework (MetroModernUI): the enums the program uses.
namespace MetroFramework
{
    public enum MetroColorStyle { Default, White, Silver, Blue, Green, Lime, Orange }

    public enum MetroThemeStyle { Light }

    // Values above Tall (the program casts 3) give a still larger font.
    public enum MetroTileTextSize { Small, Medium, Tall }

    public enum MetroLabelSize { Small, Medium, Tall }

    public enum MetroLabelWeight { Regular, Bold }
}
