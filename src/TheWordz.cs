/*
 * Holds one word with its clue, a count, a long marker and a used flag.
 */
namespace Savanna
{

  public class TheWordz
  {
    public int count;
    public long fileMarker;
    public string word = "";
    public string clue = "";
    public bool wordUsed;

    public TheWordz()
    {
    }
  }
}// eo namespace Savanna
