/*
 * Command-line entry point that can first store a registration from "register <user> <code>", then
 * exits with code 1 unless the registration validates. Once validated, it either saves jobs given
 * as triples of dimension, size and mask to a file, or loads a file and prints each job.
 */
using System;

namespace MultiResize {
    static class Program {
        public static int Main(string[] args) {
            // Registration is stored before validation, so a newly entered code is checked in the
            // same run.
            if (args.Length == 3 && args[0] == "register") {
                Registration.register(args[1], args[2]);
            }
            if (!Registration.validate()) {
                Console.WriteLine("This copy is unregistered. Register it with: MultiResize register <user> <code>");
                return 1;
            }
            Console.WriteLine("Registered to " + Registration.username());
            JobsList list = new JobsList();
            if (args.Length > 1 && args[0] == "save") {
                // Arguments after the file name are read three at a time, so "save f Width 640 m"
                // gives one job, and a trailing incomplete triple is ignored.
                for (int i = 2; i + 2 < args.Length; i += 3) {
                    // int.Parse throws on a size that is not an integer.
                    list.Jobs.Add(new JobItem(args[i], int.Parse(args[i + 1]), args[i + 2]));
                }
                list.save(args[1]);
            } else if (args.Length > 1 && args[0] == "load") {
                list.load(args[1]);
                foreach (JobItem job in list.Jobs) {
                    Console.WriteLine(job.Dimension + " " + job.Size + " " + job.Mask);
                }
            }
            return 0;
        }
    }
}
