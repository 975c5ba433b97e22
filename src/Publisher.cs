/*
 * Lists the publishers whose link a PublisherLink can show; other values show an empty label.
 */
namespace ads
{
    public enum Publisher
    {
        Covert_Audio_Free,
        Free_PDF_Solutions,
        JalleTix,
        PelriLin
    }
}
