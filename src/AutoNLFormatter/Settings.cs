/*
 * Holds InitDir and Threads, which the parameterless constructor sets to an empty string and 1.
 */
using System;
using System.Xml.Serialization;

namespace AutoNLFormatter
{
	public class Settings
	{
        public String InitDir { get; set; }
        public int Threads { get; set; }

        public Settings()
        {
            InitDir = "";
            Threads = 1;
        }
	}
}
