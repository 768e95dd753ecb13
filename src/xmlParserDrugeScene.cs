/// <summary>
/// The text parser under the name the other scene's scripts use.
/// </summary>
public class xmlParserDrugeScene : xmlParser
{
}
