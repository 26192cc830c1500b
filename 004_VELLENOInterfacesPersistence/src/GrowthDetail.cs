/*
 * Holds one entry of a growth record, linked to its parent by RecordSysNO and carrying text and/or
 * image content.
 */
namespace VELLENO.Interfaces.Persistence
{
    public class GrowthDetail
    {
        private string _SysNO;
        private string _RecordSysNO;
        /// <summary>
        /// Nothing here ties DetailType to which content field is filled, so TextContent and
        /// ImageContent can both be set or both be null.
        /// </summary>
        private string _DetailType;
        private string _TextContent;
        private string _ImageContent;

        public string SysNO
        {
            get { return _SysNO; }
            set { _SysNO = value; }
        }
        public string RecordSysNO
        {
            get { return _RecordSysNO; }
            set { _RecordSysNO = value; }
        }
        public string DetailType
        {
            get { return _DetailType; }
            set { _DetailType = value; }
        }
        public string TextContent
        {
            get { return _TextContent; }
            set { _TextContent = value; }
        }
        public string ImageContent
        {
            get { return _ImageContent; }
            set { _ImageContent = value; }
        }
    }
}
