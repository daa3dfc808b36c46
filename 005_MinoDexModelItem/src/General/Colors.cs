/*
 * Five named colours as hex strings with defaults that each instance can override.
 */
namespace MinoDex.Model.Item.General
{
   public class Colors
   {
      public string Black { get; set; } = "#000000";

      public string Blue { get; set; } = "#146EF6";

      public string Green { get; set; } = "#19E14D";

      public string Yellow { get; set; } = "#F6DF14";

      public string Red { get; set; } = "#F61414";
   }
}
