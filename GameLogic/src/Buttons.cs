public enum Buttons
{
     /// <summary>
     /// Six button styles, Blue = 0 through Disable = 5, with Disable after the five colours.
     /// </summary>
     Blue,
     Green,
     Yellow,
     Red,
     Purpur,
     Disable
}
