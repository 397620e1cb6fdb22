/*
 * Bundles what one HTTP exchange carries between calls: the request and response objects, their
 * streams, POST text with its length, and a 1024-byte read buffer plus a builder for collected
 * response text.
 */
using System.Text;
using System.Net;
using System.IO;

public class RequestState
{
    public StringBuilder requestData;
    public byte[] BufferRead;
    public HttpWebRequest request;
    public HttpWebResponse response;
    public Stream streamResponse;
    private int BUFFER_SIZE = 1024;
    public Stream streamPost;
    public string postData;
    public int postDataLength;

    public RequestState()
    {
        BufferRead = new byte[BUFFER_SIZE];
        requestData = new StringBuilder("");
        request = null;
        streamResponse = null;
        streamPost = null;
        this.postData = "";
        this.postDataLength = 0;
    }
}
