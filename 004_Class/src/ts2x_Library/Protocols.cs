/*
 * Splits a received byte stream into Protocol packets and collects them in this list. Execute
 * reads from the start of the stream one byte at a time. 0xAA or 0xAB starts a framed packet whose
 * 13-byte header gives the body length; 2 is taken as a one-byte packet, 3 as a 301-byte one, and
 * any other byte is skipped. Framed packets are added only when CheckDb returns 0, while the other
 * kinds are added as raw bytes.
 */
using System;
using System.IO;

namespace ts2x_Library
{
	class Protocols: System.Collections.Generic.List<Protocol>
	{
		private void AddProtocolHecr(byte[] buffer,int count)
		{
			byte[] tbuffer=new byte[256];
			int tcount = count;
            Protocol tp= new Protocol(); 
            int i=tp.CheckDb(buffer,ref tbuffer , ref tcount);
            if(i ==0)
			{
                tp.SetBuffer(tbuffer , tcount);
                tp.BufferLength=tcount;
                this.Add(tp);
			}
		}

		private void AddProtocolPecr(byte[] buffer,int count)
		{
			Protocol tp= new Protocol();
		    tp.SetBuffer(buffer, count);
			tp.BufferLength =count;
            this.Add(tp);
		}

		public bool Execute(System.IO.MemoryStream ms)
		{
			int len;
			int rlen = 13;
			byte[] tbuf= new byte[1024];
			ms.Position = 0;
			while (true)
			{
				len = ms.Read(tbuf, 0, 1);
				if (len == 0)
				{
					break;
				}
				switch (tbuf[0])
				{
					case 0xaa:
					{
						//确定包头
						len = ms.Read(tbuf, 1, 12);
						if (len < 12)
						{
							break;
						}
						//余下的数据长度
						int tlen = tbuf[10]*256 + tbuf[11];
						if (tlen > 0)
						{
							tlen += 2;
							// A packet too large for the 1024-byte buffer, or cut short by the end
							// of the stream, only ends this switch case. Reading then continues
							// with the next byte.
							if (tlen + rlen > tbuf.Length)
							{
								break;
							}
							len = ms.Read(tbuf, rlen, tlen);
							if (len < tlen)
							{
								break;
							}
						}
						AddProtocolHecr(tbuf, tlen + rlen);
						System.Array.Clear(tbuf, 0 , tbuf.Length);
					}break ;
					case 0xab:
					{
						//确定包头
						len = ms.Read(tbuf, 1, 12);
						if (len < 12)
						{
							break;
						}
						//余下的数据长度
						int tlen = tbuf[10]*256 + tbuf[11];
						if (tlen > 0)
						{
							tlen += 2;
							if (tlen > ms.Length || tlen + rlen > tbuf.Length)
							{
								break;
							}
							len = ms.Read(tbuf, rlen, tlen); 
							if (len < tlen)
							{
								break;
							}
						}
						AddProtocolHecr(tbuf, tlen + rlen);
						System.Array.Clear(tbuf, 0 , tbuf.Length);
					}break ;
					case 2:
					{
						AddProtocolPecr(tbuf, 1);
							}break;
					case 3:
					{
						//命令都是300个字节
						len = ms.Read(tbuf, 1, 300);
						if (len < 300)
						{
							break;
						}
						AddProtocolPecr(tbuf, 301);
							}break;
				}
			}

			return true;
		}
	}
}
