/*
 * Holds the TemFile appSettings value, read once when the class is first used.
 */
using System.Configuration;

namespace MelnoLia.Config
{
    public class Template
    {

        public static string TemplatePath = ConfigurationSettings.AppSettings["TemFile"].ToString();

        public Template()
        {
        }

    }

}
