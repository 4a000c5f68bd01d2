/*
 * Starts two native Windows threads through CreateThread, each given a pointer to its own local
 * value, 1 or 2. Both run Start, so the printed lines of the two threads may interleave.
 */
using System;
using System.Runtime.InteropServices;

namespace Thread3
{
    unsafe delegate void ThreadWithParams(uint* i);

    class Program
    {
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern unsafe uint CreateThread(
            uint* lpThreadAttributes,
            uint dwStackSize,
            ThreadWithParams lpStartAddress,
            uint* lpParameter,
            uint dwCreationFlags,
            out uint lpThreadId);

        static unsafe void Main(string[] args)
        {
            // Первый поток
            uint ID1;
            uint i1 = 1;
            CreateThread(null, 0, Start, &i1, 0, out ID1);
            // Второй поток
            uint ID2;
            uint i2 = 2;
            CreateThread(null, 0, Start, &i2, 0, out ID2);
            // Blocks Main until Enter is pressed, keeping i1 and i2 in scope while the threads
            // read them.
            Console.ReadLine();
        }
           
        static unsafe void Start(uint* param)
        {
            // i runs from 1 to 9, so each thread prints its value nine times.
            for (int i = 1; i < 10; i++)
            {
                Console.WriteLine(*param);
            }
        }
    }
}
