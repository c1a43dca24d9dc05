/*
 * Contract for objects that write their generated text to a caller-supplied TextWriter.
 */
using System.IO;

namespace TaHoGen {
    public interface ITextGenerator {
        void Generate(TextWriter writer);
    }
}
