/*
 * Carries one emoji's name into the chat emoji item's setup call.
 */
namespace FenbeNex
{
    public class ChatEmojItem
    {
        public string mEmojName;
    }
}
