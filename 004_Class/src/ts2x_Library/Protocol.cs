/*
 * Builds and checks framed packets, holding the header fields of the last packet packed or parsed.
 * PackageDb writes a 13-byte header: start byte, 4-byte ID, 2-byte command, 2-byte sequence
 * number, 1-byte parameter, 2-byte body length and a 1-byte sum of the first 12 bytes. When the
 * body is not empty, the body follows, then a 2-byte checksum of the body. CheckDb reverses this,
 * filling the fields and a copy of the body, and returns 0 or a negative error code. All
 * multi-byte fields go through ConvertData as big-endian dtBIN.
 */
using System;

namespace ts2x_Library
{
	class Protocol : Aclasencode
	{
		/// <summary>
		/// Copies the first count bytes into databuffer; a count above 1024 throws.
		/// </summary>
		public void SetBuffer(byte[] buffer, int count)
		{
			for(int i=0;i< count;i++)
			{
				databuffer[i] = buffer[i];
			}
		}
		//以下是一些属性.......
		private uint command=0;
		public uint Command
		{
			get{ return command; }
			set{ command=value; }
		}
		private uint packageno=0;
		public uint PackageNo
		{
			get{ return packageno; }
			set{ packageno=value; }
		}
		private int parameterindex=0;
		public int ParameterIndex
		{
			get{ return parameterindex; }
			set{ parameterindex=value; }
		}
		/// <summary>
		/// PackageDb converts this text into a 4-byte number, so it must be numeric. CheckDb stores
		/// it back as decimal text.
		/// </summary>
		private string ecrid="0";
		public string EcrID
		{
			get{ return ecrid; }
			set{ ecrid=value; }
		}
		private int bufferlength=0;
		public int BufferLength
		{
			set{ bufferlength=value; }
			get{ return bufferlength; }
		}
		private byte[] databuffer=new byte[1024];	//数据体
		public byte[] DataBuffer
		{
			get{ return databuffer; }
		}	

		/// <summary>
		/// Selects the start byte, poScale for 0xAA and poOpBox for 0xAB. CheckDb sets it from each
		/// incoming packet.
		/// </summary>
		private ProtocolOption option=ProtocolOption.poScale;
		public ProtocolOption Option
		{
			get{ return option;}
			set{ option=value;}
		}

		//server 协议格式成生
		private const int CommandLen= 13;
		
		//CRC计算....
		private void CRC16(ref ushort CRCSum,byte Data)
		{
			// Folds one byte into the running sum, most significant bit first. For each bit, if
			// the top bits of the sum and the data differ, the sum is shifted left and XORed with
			// 0x1021; otherwise it is only shifted. Starting from 0 and feeding the body bytes in
			// order gives the value that PackageDb appends and CheckDb compares.
			ushort i=0;
			ushort TmpData= (ushort)(Data<<8);
			for(i=0;i<8;i++)
			{
				if(((CRCSum^TmpData)&0x8000)==0x8000)
				{
					CRCSum=(ushort)((ushort)(CRCSum<<1) ^0x1021);
				}
				else
				{
					CRCSum=(ushort)(CRCSum<<1);
				}				
				TmpData=(ushort)(TmpData<<1);
			}
		}

		/// <summary>
		/// OutBuffer must hold 13 + count bytes, plus 2 when count &gt; 0. The return value is the
		/// number of bytes written, for example 13 for an empty body or 25 for a 10-byte one.
		/// </summary>
		public int PackageDb(byte[] InBuffer,ref byte[] OutBuffer,int count)
		{
			int index=0;

			//数据头
			byte check=0;
			ushort tmpcrc=0;
			switch(option)
			{
				case ProtocolOption.poOpBox:
					OutBuffer[index]=0xab;
					break;
				case ProtocolOption.poScale:
					OutBuffer[index]=0xaa;
					break;
			}
			index++;

			//终端号ID
			object value = ecrid;
			ConvertData(ConvertType.ctDATATOBUFFER,DataType.dtBIN,ref value,ref OutBuffer,index,4,0);
			index +=4;
			//命令值
			value = Command;
			ConvertData(ConvertType.ctDATATOBUFFER,DataType.dtBIN,ref value,ref OutBuffer,index,2,0);
			index +=2;
			//序列号
			value = PackageNo;
			ConvertData(ConvertType.ctDATATOBUFFER,DataType.dtBIN,ref value,ref OutBuffer,index,2,0);
			index +=2;
			//参数
			OutBuffer[index]=(byte)parameterindex;
			index++;
			//体字节长度
			value =count;
			ConvertData(ConvertType.ctDATATOBUFFER,DataType.dtBIN,ref value,ref OutBuffer,index,2,0);
			index +=2;
			//headcrc
			int i;
			// Adds bytes 0 to 11 into a byte, so the sum wraps modulo 256 and covers the whole
			// header before the check byte.
			for(i=0;i<CommandLen-1;i++)
			{
				check += OutBuffer[i];
			}
			OutBuffer[index]=check;
			index++;

			// An empty body carries no checksum bytes.
			if (count>0)
			{
				//包体数据
				for(i=0;i<count;i++)
				{
					OutBuffer[index]=InBuffer[i];
					CRC16(ref tmpcrc,InBuffer[i]);
					index++;
				}
				//bodycrc
				value = tmpcrc;
				ConvertData(ConvertType.ctDATATOBUFFER,DataType.dtBIN,ref value,ref OutBuffer,index,2,0);
				index +=2;
			}
			return index;
		}

		/// <summary>
		/// On entry iLen is the number of received bytes; on exit it is the body length. The return
		/// value is 0 on success, -1 for a bad start byte, -2 for a header sum mismatch, -3 for a
		/// body checksum mismatch and -4 for a short or oversized packet.
		/// </summary>
		public int CheckDb(byte[] Buffer,ref byte[] OBuffer,ref int iLen)
		{
			//返回0 正常完成; -1 包头错误;-2 帽号校验错误;-3包体校验错误;
			//-4 长度错误,不是完全的包
			int index=0;
			byte check=0;
			ushort tmpcrc=0;

			if(iLen <CommandLen)
				return -4;
			if((Buffer[index] !=0xaa) && (Buffer[index] !=0xab)) 
				return -1;
			switch(Buffer[index])
			{
				case 0xab:
					option=ProtocolOption.poOpBox;
					break;
				case 0xaa:
					option=ProtocolOption.poScale;
					break;
			}
			index++;
			//终端号
			object value = null;
			ConvertData(ConvertType.CTBUFFERTODATA,DataType.dtBIN,ref value,ref Buffer,index,4,0);
			ecrid = value.ToString();
			index +=4;

			//命令值
			value = null;
			ConvertData(ConvertType.CTBUFFERTODATA,DataType.dtBIN,ref value,ref Buffer,index,2,0);
			command =(uint)Convert.ToInt64(value);
			index +=2;
			           
			//序列号
			value = null;
			ConvertData(ConvertType.CTBUFFERTODATA,DataType.dtBIN,ref value,ref Buffer,index,2,0);
			packageno = (uint)Convert.ToInt64(value);
			index +=2;

			//参数
			parameterindex=Buffer[index];
			index++;
			//体字节长度
			value = null;
			ConvertData(ConvertType.CTBUFFERTODATA,DataType.dtBIN,ref value,ref Buffer,index,2,0);
			iLen = (int)Convert.ToInt64(value);
			index +=2;

			//headcrc
			for(int i=0;i<CommandLen-1;i++)
			{
				check += Buffer[i];
			}
			// The header sum is checked before the body is read, so a bad header returns -2
			// without copying anything.
			if(Buffer[index] != check)
				return -2;
			index++;

			//set buffer length
            bufferlength=iLen;

			if (iLen >0 )
			{
				// Rejects a body that would read past Buffer (body plus 2 checksum bytes) or that
				// would not fit in OBuffer or databuffer.
				if (index + iLen + 2 > Buffer.Length || iLen > OBuffer.Length || iLen > databuffer.Length)
					return -4;
				//reset buffer
                System.Array.Clear(databuffer,0,databuffer.Length);
				System.Array.Clear(OBuffer,0,iLen);
				//包体数据
				for(int i=0;i<iLen;i++)
				{
					OBuffer[i]=Buffer[index];
					databuffer[i] = Buffer[index];
					CRC16(ref tmpcrc,OBuffer[i]);
					index++;
				}
				//bodycrc
				value = null;
				ConvertData(ConvertType.CTBUFFERTODATA,DataType.dtBIN,ref value,ref Buffer,index,2,0);
				ushort tmpcrc1 =(ushort)Convert.ToUInt16(value);
				if(tmpcrc != tmpcrc1)
					return -3;
			}

			return 0;
		}
	}
}
