/*
 * Flags its lists as user-defined, so createWordListFilesonIpod rewrites the list file on every
 * copy, and points PC and device paths at Util's user-word and device-data folders.
 */
namespace Vocab1
{
    using System.Windows.Forms;

    public class UserDefinedWordList : WordListInfo
	{
        public UserDefinedWordList(string name, Topic topic, string treeNodeName) : base(name, topic, treeNodeName)
        {
            isUserDefined = true;
        }

        public override string GetPCFilesPath()
        {
            return Util.PCMyWordFilesPath();
        }
        public override string GetIPodFilesPath()
        {
            return Util.IPodDataPath();
        }
	}
}
