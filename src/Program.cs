using System;

namespace DalriNo
{
    class Program
    {
        public static void Main(string[] args)
        {
            // Only the first argument selects a command, and "ygc" is the only one handled; any
            // other value exits without output.
            if (args.Length < 1)
            {
                Console.WriteLine("wrong args !");
                return;
            }

            if(args[0] == "ygc")
            {
                if (args.Length < 4)
                {
                    Console.WriteLine("wrong args !");
                    return;
                }

                int ygcType;
                // A non-numeric type leaves ygcType at 0, which casts to YGCType.None, so gen
                // writes nothing and "wrong args !" is printed.
                int.TryParse(args[1], out ygcType);
                YGCGen ygcGen = new YGCGen(ygcType, args[2], args[3]);
                Console.WriteLine(ygcGen.gen() ? "YGC Created !" : "wrong args !");
            }
        }
    }
}
