/// <summary>
/// Game state shared by every scene.
/// </summary>
public class GlobalVariables
{
    public static int coins;
}
