using System;
using System.Collections.Generic;

namespace ts2x_Library
{
    /// <summary>
    /// 命令表的一项: 命令编号, 线上的命令值, 下载包长度, 通讯方式
    /// </summary>
    class Commanditem
    {
        private uint id = 0;
        private uint command = 0;
        private uint length = 512;
        private CommunicationControlMode mode = CommunicationControlMode.cmCheck;
        private ProtocolOption option = ProtocolOption.poScale;

        public uint Id { get { return id; } }
        public uint Command { get { return command; } }
        public uint Length { get { return length; } }
        public CommunicationControlMode Mode { get { return mode; } }
        public ProtocolOption Option { get { return option; } }

        public Commanditem(uint id, uint command, CommunicationControlMode mode, ProtocolOption option)
        {
            this.id = id;
            this.command = command;
            this.mode = mode;
            this.option = option;
        }
    }

    /// <summary>
    /// 命令表: 1xxxx 系统, 2xxxx 秤与打印机 (0xAA), 3xxxx 操纵盒 (0xAB), 字库下载用字库号本身.
    /// 线上的命令值 = 0x4000 + (组号 - 1) * 0x1000 + 序号, 例如 20007 (查询状态) = 0x5007.
    /// </summary>
    class Commanditems : List<Commanditem>
    {
        //上传数据的命令
        private static readonly uint[] uploads = { 20007, 20022, 20024, 30003, 30024, 30025, 30026, 30028 };
        //分包下载的命令
        private static readonly uint[] downloads = { 20001, 20002, 20004, 20013 };

        private void Add(uint id)
        {
            bool font = id >= 0x9900;
            uint command = font ? id : 0x4000 + (id / 10000 - 1) * 0x1000 + id % 10000;
            CommunicationControlMode mode = CommunicationControlMode.cmCheck;
            if (Array.IndexOf(uploads, id) >= 0) mode = CommunicationControlMode.cmUpload;
            if (font || Array.IndexOf(downloads, id) >= 0) mode = CommunicationControlMode.cmDownload;
            ProtocolOption option = (!font && id / 10000 == 3) ? ProtocolOption.poOpBox : ProtocolOption.poScale;
            this.Add(new Commanditem(id, command, mode, option));
        }

        public Commanditems()
        {
            Add(10001);
            for (uint i = 1; i <= 24; i++) Add(20000 + i);
            for (uint i = 1; i <= 28; i++) Add(30000 + i);
            foreach (FontOption font in Enum.GetValues(typeof(FontOption))) Add((uint)font);
        }

        public Commanditem IndexOf(uint id)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Id == id) return this[i];
            }
            return null;
        }
    }
}
