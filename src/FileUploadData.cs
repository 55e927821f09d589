/*
 * Pairs raw byte content with a name; neither property has a default value.
 */
namespace Alnolin.Fib4.Shared;

public class FileUploadData
{
    public byte[] Content { get; set; }
    public string Name { get; set; }
}
