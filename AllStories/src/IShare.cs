/*
 * Declares an awaitable contract for sharing a title, a message and a file path.
 */
using System.Threading.Tasks;

namespace AllStories
{
    public interface IShare
    {
        Task Show(string title, string message, string filePath);
    }
}
