/*
 * Sends an attached generator's output to standard output; Attach must precede Write.
 */
using System;

namespace TaHoGen.Targets {
    public class ConsoleTarget {
        private ITextGenerator generator;

        public void Attach(ITextGenerator generator) {
            this.generator = generator;
        }

        public void Write() {
            generator.Generate(Console.Out);
        }
    }
}
