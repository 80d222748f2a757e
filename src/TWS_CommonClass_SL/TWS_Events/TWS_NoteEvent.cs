/*
 * A note event payload that carries only a note number.
 */
namespace Telvirex.TWS.GenericClass
{
    public class CGenericNoteEvent
    {
        public int NoteNumber { get; set; }
    }
}
