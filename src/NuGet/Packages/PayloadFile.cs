/*
 * Names a payload file by group and file name; the shared Empty instance, built by the private
 * constructor, has IsEmpty true and both names null.
 */
namespace Veldevik.ExtensibilityStudio.Deployment.NuGet.Packages
{
    public class PayloadFile
    {
        private PayloadFile(bool isEmpty)
        {
            IsEmpty = isEmpty;
        }

        public PayloadFile(string groupName, string fileName)
        {
            GroupName = groupName;
            FileName = fileName;
        }

        public string GroupName { get; }

        public string FileName { get; }

        public bool IsEmpty { get; }

        public static readonly PayloadFile Empty = new PayloadFile(true);
    }
}
