/*
 * Parses a received BOOTP packet by copying fixed byte ranges into per-field arrays, then hands
 * out the client hardware address, server host name and a 64-byte options block. ProcessPacket
 * must run first, since the getters read whatever it last stored. A rejected packet changes
 * nothing, so values from the previous accepted packet stay in place.
 */
using System;

namespace Smooth_Stepper_Config_App
{
	public class BootpPacket
	{

		public BootpPacket()
		{
		}

		public enum Responses
		{
			OKAY = 0,
			MESSAGE_TOO_SHORT ,
			LENGTH_TOO_SHORT
		};

		/// <summary>
		/// Each name's number is the field's byte offset in the packet, and each array's size is
		/// its width. Bytes 34 to 43 fall after the 6 copied address bytes and are not kept.
		/// </summary>
		byte[] B000_MessageType = new byte[1];
		byte[] B001_HardwareType = new byte[1];
		byte[] B002_HardwareLength = new byte[1];
		byte[] B003_HopCount = new byte[1];
		byte[] B004_TransactionID = new byte[4];
		byte[] B008_SecondsElapsed = new byte[2];
		byte[] B010_Flags = new byte[2];
		byte[] B012_ClientIP = new byte[4];
		byte[] B016_YourIP = new byte[4];
		byte[] B020_ServerIP = new byte[4];
		byte[] B024_GatewayIP = new byte[4];
		byte[] B028_ClientMacAddress = new byte[6];
		byte[] B044_ServerHostName = new byte[64];
		byte[] B108_BootFileName = new byte[128];
		byte[] B236_Options = new byte[64];



		public void GetMac(ref string mac)
		{
			mac = "";
			// For example, bytes E8 E7 70 01 02 03 give "E8:E7:70:01:02:03".
			mac = mac + System.BitConverter.ToString(B028_ClientMacAddress).Replace("-", ":");

		}

		public void GetHostName(ref string name)
		{
			name = "";
			foreach (Byte ch in B044_ServerHostName  )
			{
				// Each byte becomes the char with the same code, so no text decoding is applied.
				name = name + System.Convert.ToChar(ch);
			}
            // This drops every NUL, including any between other characters, not only the trailing
            // padding.
            name = name.Replace("\0", "");
		}

		public Responses GetOptionsPayload(ref byte[] data, int length)
		{
			// Only the stated length is checked, not data.Length, so data must really hold 64
			// bytes.
			if (length < B236_Options.Length)
				return Responses.LENGTH_TOO_SHORT;
			for (int hold = 0; hold < B236_Options.Length; hold++)
			{
				data[hold] = B236_Options[hold];
			}
			return Responses.OKAY;
		}
		
		public Responses ProcessPacket(byte[] data, int length)
		{
			// The last field ends at offset 236 + 64 = 300, so every byte from 0 to 299 is read.
			if (length < 300)
				return Responses.MESSAGE_TOO_SHORT;

			B000_MessageType[0] = data[0];
			B001_HardwareType[0] = data[1];
			B002_HardwareLength[0] = data[2];
			B003_HopCount[0] = data[3];
			for (int hold = 0; hold <  B004_TransactionID.Length; hold++)
			{
				B004_TransactionID[hold] = data[hold + 4];
			}
			for (int hold = 0; hold < B008_SecondsElapsed.Length; hold++)
			{
				B008_SecondsElapsed[hold] = data[hold + 8];
			}
			for (int hold = 0; hold < B010_Flags.Length; hold++)
			{
				B010_Flags[hold] = data[hold + 10];
			}

			for (int hold = 0; hold < B012_ClientIP.Length; hold++)
			{
				B012_ClientIP[hold] = data[hold + 12];
			}
			for (int hold = 0; hold < B016_YourIP.Length; hold++)
			{
				B016_YourIP[hold] = data[hold + 16];
			}
			for (int hold = 0; hold < B020_ServerIP.Length; hold++)
			{
				B020_ServerIP[hold] = data[hold + 20];
			}
			for (int hold = 0; hold < B024_GatewayIP.Length; hold++)
			{
				B024_GatewayIP[hold] = data[hold + 24];
			}
			for (int hold = 0; hold < B028_ClientMacAddress.Length; hold++)
			{
				B028_ClientMacAddress[hold] = data[hold + 28];
			}
			for (int hold = 0; hold < B044_ServerHostName.Length; hold++)
			{
				B044_ServerHostName[hold] = data[hold + 44];
			}
			for (int hold = 0; hold < B108_BootFileName.Length; hold++)
			{
				B108_BootFileName[hold] = data[hold + 108];
			}
			for (int hold = 0; hold < B236_Options.Length; hold++)
			{
				B236_Options[hold] = data[hold + 236];
			}
			return Responses.OKAY;
		}
	}
}
