// Stand-in for LitJson's JsonWriter (LitJson is not served by a registry here): the five LitJson files
// in src/ name it in a delegate; nothing in the game uses LitJson, so it is empty.
namespace LitJson
{
	public class JsonWriter
	{
	}
}
