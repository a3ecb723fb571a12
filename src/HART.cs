using System;
using System.Threading;

namespace HWork
{
    public class HART
    {

		public static HINstruct HIN; // Входной буфер
		public static HOUTstruct HOUT; // Выходной буфер

		/// <summary>
		/// Bytes go into SerialPort.WriteBuffer from index 0 as preamble, start byte, address,
		/// command, byte count, optional extended command, data, checksum and one trailing zero
		/// byte. SerialPort.WriteBufferi ends as the total length to send.
		/// </summary>
		private static void HEncoding()
		{ // процедура кодирования внутренних буферов для посылки
			int i;
			byte bufKS = 0;

			SerialPort.WriteBufferi = 0;
			for(i=0; i<MainSetting.Num_Preamble; i++)
			{ // Преамбула
				SerialPort.WriteBuffer[SerialPort.WriteBufferi] = 0xFF;
				SerialPort.WriteBufferi++;
			} // Стартовый байт
			// The checksum is an XOR of every byte from the start byte through the last data
			// byte; the 0xFF preamble bytes never count toward it.
			byte buf = HOUT.START; // начало посылки
			SerialPort.WriteBuffer[SerialPort.WriteBufferi] = buf;
			bufKS = (byte)(bufKS ^ buf);
			SerialPort.WriteBufferi++;
			for(i=0; i<HOUT.ADDRi; i++)
			{ // адрес устройства
				buf = HOUT.ADDR[i];
				SerialPort.WriteBuffer[SerialPort.WriteBufferi] = buf;
				bufKS = (byte)(bufKS ^ buf);
				SerialPort.WriteBufferi++;
			}
			// A two-byte command is sent with 0x1F in the command field. Its real code then goes
			// at the front of the data.
			if(HOUT.COMMANDi == 1) buf = HOUT.COMMAND[0];
			else buf = 0x1F; // код команды
			SerialPort.WriteBuffer[SerialPort.WriteBufferi] = buf;
			bufKS = (byte)(bufKS ^ buf);
			SerialPort.WriteBufferi++;
			buf = HOUT.KOL; // кол-во байт данных
			// With a two-byte command the count grows by 2 to cover those code bytes. For example,
			// KOL = 4 is sent as 6.
			if(HOUT.COMMANDi == 2) buf += 2;
			SerialPort.WriteBuffer[SerialPort.WriteBufferi] = buf;
			bufKS = (byte)(bufKS ^ buf);
			SerialPort.WriteBufferi++;
			if(HOUT.COMMANDi == 2)
			{
				buf = HOUT.COMMAND[0];
				SerialPort.WriteBuffer[SerialPort.WriteBufferi] = buf;
				bufKS = (byte)(bufKS ^ buf);
				SerialPort.WriteBufferi++;
				buf = HOUT.COMMAND[1];
				SerialPort.WriteBuffer[SerialPort.WriteBufferi] = buf;
				bufKS = (byte)(bufKS ^ buf);
				SerialPort.WriteBufferi++;
			}
			for(i=0; i<HOUT.DATAi; i++)
			{ // Данные
				buf = HOUT.DATA[i];
				SerialPort.WriteBuffer[SerialPort.WriteBufferi] = buf;
				bufKS = (byte)(bufKS ^ buf);
				SerialPort.WriteBufferi++;
			}
			HOUT.KS = bufKS;
			buf = HOUT.KS; // КС
			SerialPort.WriteBuffer[SerialPort.WriteBufferi] = buf;
			bufKS = (byte)(bufKS ^ buf);
			SerialPort.WriteBufferi++;
			// A zero byte follows the checksum and is not part of the frame that gets checked.
			buf = 0x00;
			SerialPort.WriteBuffer[SerialPort.WriteBufferi] = buf;
			SerialPort.WriteBufferi++;
		}

		/// <summary>
		/// Returns true only when a full reply with a matching checksum has been parsed into HIN.
		/// On most rejections ReadBufferi is reset to 0, which discards the received bytes.
		/// </summary>
		private static bool HDecoding()
		{ // процедура декодирования посылки из внутреннего буфера

			byte i, bufFF = 0;
			byte bufKS;
			byte NumRB; // индекс внутреннего буфера ReadBuffer
			// Fewer than 5 bytes cannot hold a start byte, address, command, count and checksum.
			if(SerialPort.ReadBufferi < 5)
			{
				SerialPort.ReadBufferi = 0;
				return false;
			}
			// The start byte is the first non-0xFF byte after at least one 0xFF. A leading
			// non-0xFF byte with no 0xFF before it is skipped. If the buffer ends before such a
			// byte, the reply is rejected.
			for(i = 0; i<SerialPort.ReadBufferi; i++)
			{ // счет начальных битов синхронизации FF
				if(SerialPort.ReadBuffer[i] == 0xFF) bufFF++; // Ищем стоп бит
				else if(bufFF >= 0x01) goto FFFF;
				else bufFF = 0;
			}
		FFFF:
			if(i == SerialPort.ReadBufferi)
			{
				SerialPort.ReadBufferi = 0;
				return false;
			}
			HIN.FF = bufFF; // размер преамбулы

			// определяем входные параметры, которые выставил БИ
			NumRB = i; // индекс текущего байта внутреннего буфера RB
			// Only 0x06 (one-byte address) and 0x86 (five-byte address) are accepted as start
			// bytes. Anything else rejects the reply.
			switch(SerialPort.ReadBuffer[NumRB])
			{
				case 0x06:{ // тип адреса короткий
					HIN.START = 6; // нулевой байт посылки START, понадобится при расчете КС
					NumRB ++; // Нулевой байт адреса может быть 6 или 86. И если адрес стаднартный, то лишь 6-й бит будет означать, ведущее или ведомое устройство посылает посылку
					if(NumRB >= SerialPort.ReadBufferi)
					{// индекс выходит за максимальное число байт внутреннего буфера
						SerialPort.ReadBufferi = 0;
						return false;
					}
					HIN.ADDR[0] = SerialPort.ReadBuffer[NumRB];// 1й байт адреса
					HIN.ADDRi = 1;
					NumRB ++;
					if(NumRB >= SerialPort.ReadBufferi)
					{// индекс выходит за максимальное число байт внутреннего буфера
						SerialPort.ReadBufferi = 0;
						return false;
					}
					break;}
				case 0x86:{ // тип адреса длинный
					HIN.START = 134; // нулевой байт посылки, понадобится при расчете КС
					NumRB ++; // Нулевой байт адреса может быть 6 или 86. И если адрес стаднартный, то лишь 6-й бит будет означать, ведущее или ведомое устройство посылает посылку
					if(NumRB >= SerialPort.ReadBufferi)
					{// индекс выходит за максимальное число байт внутреннего буфера
						SerialPort.ReadBufferi = 0;
						return false;
					}
					if(NumRB+5 < SerialPort.ReadBufferi) Array.Copy(SerialPort.ReadBuffer, NumRB, HIN.ADDR, 0, 5);// от 1 до 5 байт адреса
					HIN.ADDRi = 5;
					NumRB += 5;
					if(NumRB >= SerialPort.ReadBufferi)
					{// индекс выходит за максимальное число байт внутреннего буфера
						SerialPort.ReadBufferi = 0;
						return false;
					}
					break;}
				default:{
					SerialPort.ReadBufferi = 0;
					return false;}
			}

			HIN.COMMAND[0] = SerialPort.ReadBuffer[NumRB];// код команды
			HIN.COMMANDi = 1;
			NumRB ++;
			if(NumRB >= SerialPort.ReadBufferi)
			{// индекс выходит за максимальное число байт внутреннего буфера
				SerialPort.ReadBufferi = 0;
				return false;
			}
			HIN.KOL = SerialPort.ReadBuffer[NumRB];// код кол-во байт данных
			NumRB++;
			if(NumRB >= SerialPort.ReadBufferi)
			{// индекс выходит за максимальное число байт внутреннего буфера
				SerialPort.ReadBufferi = 0;
				return false;
			}
			// KOL counts the two status bytes plus the data, and the checksum follows them. Here
			// the check is that all KOL bytes and the checksum are in the buffer.
			if(NumRB+HIN.KOL+1 > SerialPort.ReadBufferi)
			{// индекс выходит за максимальное число байт внутреннего буфера
				SerialPort.ReadBufferi = 0;
				return false;
			}
			HIN.STATUS[0] = SerialPort.ReadBuffer[NumRB];// 1й байт состояния
			MainSetting.Current_Status[0] = HIN.STATUS[0];
			HIN.STATUS[1] = SerialPort.ReadBuffer[NumRB+1];// 2й байт состояния
			MainSetting.Current_Status[1] = HIN.STATUS[1];
			NumRB+=2;
			if(NumRB >= SerialPort.ReadBufferi)
			{// индекс выходит за максимальное число байт внутреннего буфера
				SerialPort.ReadBufferi = 0;
				return false;
			}
			// Command 31 marks an extended command. The real two-byte code sits after the status
			// bytes, so those two bytes come off KOL before the data length is worked out; a count
			// below 2 would wrap round in the byte.
			if(HIN.COMMAND[0] == 31)
			{// расширенный набор команд
				if(HIN.KOL < 2) return false;
				HIN.COMMAND[0] = SerialPort.ReadBuffer[NumRB];
				HIN.COMMAND[1] = SerialPort.ReadBuffer[NumRB+1];
				HIN.COMMANDi = 2;
				NumRB += 2;
				if(NumRB >= SerialPort.ReadBufferi)
				{// индекс выходит за максимальное число байт внутреннего буфера
					SerialPort.ReadBufferi = 0;
					return false;
				}
				HIN.KOL -= 2;
			}
			// KOL is used as an int here, so a count below 2 gives a negative value and the reply
			// is rejected.
			if(HIN.KOL-2 < 0) return false;

			// Data length is KOL minus the two status bytes. For example, KOL = 6 gives 4 data
			// bytes, and the checksum is the byte right after them.
			if(HIN.KOL-2 > 0)
			{
				Array.Copy(SerialPort.ReadBuffer, NumRB, HIN.DATA, 0, HIN.KOL-2);// массив данных
			}
			HIN.DATAi = Convert.ToByte(HIN.KOL-2);// длина массива данных
			NumRB += Convert.ToByte(HIN.KOL-2);
			if(NumRB >= SerialPort.ReadBufferi)
			{// индекс выходит за максимальное число байт внутреннего буфера
				SerialPort.ReadBufferi = 0;
				return false;
			}

			HIN.KS = SerialPort.ReadBuffer[NumRB];// контрольная сумма

			// The checksum is rebuilt from the parsed fields: start, address, command, count,
			// status, data; an extended reply also has the 31 and its count as sent.
			bufKS = 0;
			bufKS ^= HIN.START;
			for(i = 0; i < HIN.ADDRi; i++)
			{
				bufKS ^= HIN.ADDR[i];
			}
			for(i = 0; i < HIN.COMMANDi; i++)
			{
				bufKS ^= HIN.COMMAND[i];
			}
			if(HIN.COMMANDi == 2) bufKS ^= (byte)(31 ^ (HIN.KOL + 2));
			else bufKS ^= HIN.KOL;
			bufKS ^= HIN.STATUS[0];
			bufKS ^= HIN.STATUS[1];
			for(i = 0; i < HIN.DATAi; i++)
			{
				bufKS ^= HIN.DATA[i];
			}
			if(bufKS != HIN.KS)
			{
				SerialPort.ReadBufferi = 0;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Return codes are 0 for a good reply with acceptable status, 1 for timeout, bad frame or
		/// status 32, 2 for a call, and 3 for any other nonzero first status byte.
		/// </summary>
		private static int COMMANDOUT()
		{// Отсылка буфера и прием буфера. SendResult == 0 - данные получены, ==1 таймаут
			HEncoding();
			int i;
			// The input data is zeroed so that a short reply leaves zeros, not bytes from the
			// previous reply, in HIN.DATA.
			for(i=0; i<HIN.DATA.Length; i++)
			{
				HIN.DATA[i] = 0;
			}
			// The write waits until any read in progress has ended.
			while(SerialPort.ReadStart == true)
			{
				Thread.Sleep(1);
			}
			SerialPort.WriteSerialPort();
			SerialPort.ReadSerialPort(true);
			// CommandManager.Wait stays -1 until the read finishes. This loop blocks the calling
			// thread until then.
			while(CommandManager.Wait == -1)
			{
				Thread.Sleep(1);
			}
			switch(CommandManager.Wait)
			{
				case 0: // прием ответа
					if(HDecoding())
					{
						Global.SendMessage(3);
						if(MainSetting.Current_Status[0] == 32) return 1; // ведущее устройство заблокировано датчиком (режим ИВ активирован)
						// A first status byte of 0 or 136 (128+8) is accepted as success. Every
						// other nonzero value except 32 gives 3.
						if(MainSetting.Current_Status[0] != 0 && MainSetting.Current_Status[0] != 128+8) return 3; // ошибки приема пакета
						return 0;
					}
					else return 1;
				case 1: // таймаут
					return 1;
				case 2: // сделан вызов
					return 2;
			}
			return 2;
		}

		/// <summary>
		/// Picks the addressing from dev_verhart of the current device. Below 5 it uses a one-byte
		/// short address, otherwise the stored five-byte long address. Bit 7 of the first address
		/// byte is set in both cases, and bit 7 of the start byte is set for long frames (0x82).
		/// </summary>
		private static void SelKorDl()
		{
			if(MainSetting.DEVICES[MainSetting.Cur_Device].dev_verhart < 5)
			{ // короткий адрес
				HOUT.START = 0x02; // задающее устройство
				HOUT.ADDR[0] = (byte)(MainSetting.DEVICES[MainSetting.Cur_Device].ADDRkor | 128);
				HOUT.ADDRi = 1;
			}
			else
			{ // длинный адрес
				HOUT.START = 0x02+128; // задающее устройство
				Array.Copy(MainSetting.DEVICES[MainSetting.Cur_Device].ADDRdl, 0, HOUT.ADDR, 0, 5);
				HOUT.ADDR[0] |= 128;
				HOUT.ADDRi = 5;
			}
		}

		/// <summary>
		/// Always uses short addressing with the address given by the caller, so it does not depend
		/// on the current device entry in MainSetting.
		/// </summary>
		public static int COMMAND0(int addrdev)
		{ // команда 0 : Зпрос уникального идентификатора

			HOUT.START = 0x02; // задающее устройство
			HOUT.ADDR[0] = (byte)(addrdev | 128);
			HOUT.ADDRi = 1;
			HOUT.COMMAND[0] = 0;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 0;
			HOUT.DATAi = 0;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			// A reply for a different command counts as a failure, even if the frame itself was
			// valid.
			if(HIN.COMMAND[0] != 0) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		
		public static int COMMAND1()
		{ // команда 1 : Зпрос переменной сигнала тока
			SelKorDl();
			HOUT.COMMAND[0] = 1;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 0;
			HOUT.DATAi = 0;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 1) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		public static int COMMAND2()
		{ // команда 2 : Запрос сигнала тока и процентов от диапазона
			SelKorDl();
			HOUT.COMMAND[0] = 2;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 0;
			HOUT.DATAi = 0;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 2) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		public static int COMMAND3()
		{ // команда 3 : Запрос переменных
			SelKorDl();
			HOUT.COMMAND[0] = 3;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 0;
			HOUT.DATAi = 0;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 3) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		public static int COMMAND6(byte newaddr)
		{ // команда 6 : Назначить короткий адрес
			SelKorDl();
			HOUT.COMMAND[0] = 6;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 1;
			HOUT.DATA[0] = newaddr;
			HOUT.DATAi = 1;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 6) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		public static int COMMAND12()
		{ // команда 12 : Запрос сообщения
			SelKorDl();
			HOUT.COMMAND[0] = 12;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 0;
			HOUT.DATAi = 0;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 12) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				// A reply with fewer than 24 data bytes is treated as a failure even though the
				// frame was valid.
				if(HIN.DATAi < 24) return 1;
				return 0;
			}
		}
		public static int COMMAND13()
		{ // команда 13 : Запрос дескриптора
			SelKorDl();
			HOUT.COMMAND[0] = 13;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 0;
			HOUT.DATAi = 0;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 13) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				// Fewer than 21 data bytes is treated as a failure.
				if(HIN.DATAi < 21) return 1;
				return 0;
			}
		}
		public static int COMMAND14()
		{ // команда 14 : Запрос даты последней модификации
			SelKorDl();
			HOUT.COMMAND[0] = 14;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 0;
			HOUT.DATAi = 0;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 14) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				// Fewer than 16 data bytes is treated as a failure.
				if(HIN.DATAi < 16) return 1;
				return 0;
			}
		}
		public static int COMMAND15()
		{ // команда 15 : Запрос выходной информации
			SelKorDl();
			HOUT.COMMAND[0] = 15;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 0;
			HOUT.DATAi = 0;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 15) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		public static int COMMAND16()
		{ // команда 16 : Запрос рабочего номера
			SelKorDl();
			HOUT.COMMAND[0] = 16;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 0;
			HOUT.DATAi = 0;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 16) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		/// <summary>
		/// The descriptor is upper-cased and encoded by Global.EncodingStr with 32 passed as its
		/// second argument. If encoding throws, a message is shown and 0 is returned without
		/// sending anything.
		/// </summary>
		public static int COMMAND17(string bufstr)
		{// команда 17 : записать дескриптор
			// bufstr - строка дескриптора
			int returncomm;
			byte[] NewDes;

			try
			{
				NewDes = Global.EncodingStr(bufstr.ToUpper(), 32); // кодируем дескриптор в ASCII
			}
			catch
			{
				Global.MessageBox("Неверные данные", "HWork");
				return 0;
			}

			SelKorDl();
			HOUT.COMMAND[0] = 17;
			HOUT.COMMANDi = 1;
			// The byte count and data length follow the encoded array length. They are cast to
			// byte, so only the low 8 bits are kept.
			HOUT.KOL = (byte)NewDes.Length;
			Array.Copy(NewDes, 0, HOUT.DATA, 0, NewDes.Length);// данные
			HOUT.DATAi = (byte)NewDes.Length;

			returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 17) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		/// <summary>
		/// Each field is upper-cased where it is text and encoded separately. If any encoding
		/// throws, nothing is sent and 0 is returned after the message.
		/// </summary>
		public static int COMMAND18(string bufstr1, string bufstr2, string bufstr3)
		{// команда 18 : записать сообщ, обозн и дату
			// bufstr1, bufstr2, bufstr3 - описания полей в формате строки

			int returncomm;
			byte[] tag;
			byte[] mes;
			byte[] dat;
			try
			{
				tag = Global.EncodingStr(bufstr1.ToUpper(), 8); // кодируем обозначение в ASCII
				mes = Global.EncodingStr(bufstr2.ToUpper(), 16); // кодируем сообщ в ASCII
				dat = Global.EncodingDate(bufstr3); // кодируем дату в ASCII
			}
			catch
			{
				Global.MessageBox("Неверные данные", "HWork");
				return 0;
			}

			SelKorDl();
			HOUT.COMMAND[0] = 18;
			HOUT.COMMANDi = 1;
			// The count is the sum of the three encoded lengths. The copies place the message at
			// offset 6 and the date at offset 18 of DATA.
			HOUT.KOL = (byte)(tag.Length + mes.Length + dat.Length);
			Array.Copy(tag, 0, HOUT.DATA, 0, tag.Length);// данные1
			Array.Copy(mes, 0, HOUT.DATA, 6, mes.Length);// данные2
			Array.Copy(dat, 0, HOUT.DATA, 18, dat.Length);// данные2
			HOUT.DATAi = (byte)(tag.Length + mes.Length + dat.Length);// длинаданных

			returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 18) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		public static int COMMAND19(string bufstr)
		{// команда 19 : записать рабочий номер
			// bufstr - строка рабочего номера
			int returncomm;
			byte[] NewNum;

			try
			{
				// Convert.ToInt32 throws on text that is not a whole number within int range. The
				// message path then returns 0 without sending.
				NewNum = Global.ToInt24HART(Convert.ToInt32(bufstr)); // кодируем номер в 3х байтный буфер
			}
			catch
			{
				Global.MessageBox("Неверные данные", "HWork");
				return 0;
			}

			SelKorDl();
			HOUT.COMMAND[0] = 19;
			HOUT.COMMANDi = 1;
			// The count is taken from the length of the array returned by ToInt24HART.
			HOUT.KOL = (byte)NewNum.Length;
			Array.Copy(NewNum, 0, HOUT.DATA, 0, NewNum.Length);// данные
			HOUT.DATAi = (byte)NewNum.Length;

			returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 19) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		public static int COMMAND34(string bufstr)
		{// команда 34 : записать демпфирование
			// bufstr - строка демпфирования
			int returncomm;
			byte[] NewDemp;

			try
			{
				// Convert.ToSingle parses the text using the current culture's number format.
				NewDemp = Global.ToFloatHART(Convert.ToSingle(bufstr)); // кодируем в 4х байтный буфер
			}
			catch
			{
				Global.MessageBox("Неверные данные", "HWork");
				return 0;
			}

			SelKorDl();
			HOUT.COMMAND[0] = 34;
			HOUT.COMMANDi = 1;
			HOUT.KOL = (byte)NewDemp.Length;
			Array.Copy(NewDemp, 0, HOUT.DATA, 0, NewDemp.Length);// данные
			HOUT.DATAi = (byte)NewDemp.Length;

			returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 34) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		/// <summary>
		/// bufstr1 is the units code and must fit in a byte. bufstr2 is the upper range value and
		/// bufstr3 the lower one, each sent as a 4-byte float.
		/// </summary>
		public static int COMMAND35(string bufstr1, string bufstr2, string bufstr3)
		{// команда 35 : записать ВПИ и НПИ
			// bufstr1, bufstr2, bufstr3 - описания полей в формате строки
			int returncomm;
			byte UnitsCode;
			byte[] NewVPI;
			byte[] NewNPI;
			try
			{
				UnitsCode = Convert.ToByte(bufstr1); // Код единиц измерения
				NewVPI = Global.ToFloatHART(Convert.ToSingle(bufstr2)); // кодируем ВПИ в 4х байтный буфер
				NewNPI = Global.ToFloatHART(Convert.ToSingle(bufstr3));
			}
			catch
			{
				Global.MessageBox("Неверные данные", "HWork");
				return 0;
			}

			SelKorDl();
			HOUT.COMMAND[0] = 35;
			HOUT.COMMANDi = 1;
			// The 9 data bytes are laid out as units code at 0, upper value at 1 to 4, and lower
			// value at 5 to 8.
			HOUT.KOL = 9;
			HOUT.DATA[0] = UnitsCode;// Код единиц измерения
			Array.Copy(NewVPI, 0, HOUT.DATA, 1, 4);// Данные1 ВПИ
			Array.Copy(NewNPI, 0, HOUT.DATA, 5, 4);// Данные2 НПИ
			HOUT.DATAi = 9;

			returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 35) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		public static int COMMAND36()
		{ // команда 36 : установить ВПИ
			SelKorDl();
			HOUT.COMMAND[0] = 36;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 0;
			HOUT.DATAi = 0;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 36) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		public static int COMMAND37()
		{ // команда 37 : установить НПИ
			SelKorDl();
			HOUT.COMMAND[0] = 37;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 0;
			HOUT.DATAi = 0;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 37) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		public static int COMMAND38()
		{ // команда 38 : сдержать значение сброс конфигурации
			SelKorDl();
			HOUT.COMMAND[0] = 38;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 0;
			HOUT.DATAi = 0;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 38) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		public static int COMMAND40(float newcur)
		{// команда 40 : ввод тока
			byte[] buf;
			// No parsing happens here, so there is no message path. The float is sent as the 4
			// bytes returned by ToFloatHART, in that order.
			buf = Global.ToFloatHART(newcur);

			SelKorDl();
			HOUT.COMMAND[0] = 40;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 4;
			HOUT.DATA[0] = buf[0];
			HOUT.DATA[1] = buf[1];
			HOUT.DATA[2] = buf[2];
			HOUT.DATA[3] = buf[3];
			HOUT.DATAi = 4;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 40) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		public static int COMMAND41()
		{ // команда 41 : вход в режим ЭПМ
			SelKorDl();
			HOUT.COMMAND[0] = 41;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 0;
			HOUT.DATAi = 0;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 41) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		public static int COMMAND42()
		{ // команда 42 : возврат калибровки
			SelKorDl();
			HOUT.COMMAND[0] = 42;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 0;
			HOUT.DATAi = 0;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 42) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		public static int COMMAND43()
		{ // команда 43 : установка 0
			SelKorDl();
			HOUT.COMMAND[0] = 43;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 0;
			HOUT.DATAi = 0;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 43) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		public static int COMMAND44(byte newunits)
		{ // команда 44 : Выбор единиц измерения
			SelKorDl();
			HOUT.COMMAND[0] = 44;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 1;
			HOUT.DATA[0] = newunits;// Код единиц измерения
			HOUT.DATAi = 1;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 44) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}		
		public static int COMMAND45(float newcur)
		{ // команда 45 : вход в режим ток+сдвиг 1
			byte[] buf;
			// The data is the same 4-byte float layout used by command 40.
			buf = Global.ToFloatHART(newcur);
			SelKorDl();
			HOUT.COMMAND[0] = 45;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 4;
			HOUT.DATA[0] = buf[0];
			HOUT.DATA[1] = buf[1];
			HOUT.DATA[2] = buf[2];
			HOUT.DATA[3] = buf[3];
			HOUT.DATAi = 4;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 45) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		public static int COMMAND46(float newcur)
		{ // команда 46 : вход в режим ток+сдвиг 2
			byte[] buf;
			// The data is the same 4-byte float layout used by command 40.
			buf = Global.ToFloatHART(newcur);
			SelKorDl();
			HOUT.COMMAND[0] = 46;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 4;
			HOUT.DATA[0] = buf[0];
			HOUT.DATA[1] = buf[1];
			HOUT.DATA[2] = buf[2];
			HOUT.DATA[3] = buf[3];
			HOUT.DATAi = 4;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 46) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		public static int COMMAND47(byte newtransfer)
		{ // команда 47 : Набор значения функции передачи
			SelKorDl();
			HOUT.COMMAND[0] = 47;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 1;
			HOUT.DATA[0] = newtransfer;// Функция передачи
			HOUT.DATAi = 1;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 47) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		public static int COMMAND48()
		{ // команда 48 : Чтение состояния прибора
			SelKorDl();
			HOUT.COMMAND[0] = 48;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 0;
			HOUT.DATAi = 0;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 48) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		public static int COMMAND59(byte newpream)
		{ // команда 59 : Набор количества преамбул
			SelKorDl();
			HOUT.COMMAND[0] = 59;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 1;
			HOUT.DATA[0] = newpream;// Количество преамбул от 5 до 20
			HOUT.DATAi = 1;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 59) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		public static int COMMAND129()
		{ // команда 129 : Запрос пределов ЦАП
			SelKorDl();
			HOUT.COMMAND[0] = 129;
			HOUT.COMMANDi = 1;
			HOUT.KOL = 0;
			HOUT.DATAi = 0;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 129) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		public static int COMMAND130(byte unit, float newcur)
		{ // команда 130 : Подстройка нуля выходного тока ЦАП
			byte[] buf;
			buf = Global.ToFloatHART(newcur);
			SelKorDl();
			HOUT.COMMAND[0] = 130;
			HOUT.COMMANDi = 1;
			// The 5 data bytes are the units code at 0 followed by the 4 float bytes at 1 to 4.
			HOUT.KOL = 5;
			HOUT.DATA[0] = unit; // код единиц измерения подстройки
			HOUT.DATA[1] = buf[0];
			HOUT.DATA[2] = buf[1];
			HOUT.DATA[3] = buf[2];
			HOUT.DATA[4] = buf[3];
			HOUT.DATAi = 5;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 130) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
		public static int COMMAND131(byte unit, float newcur)
		{ // команда 131 : Подстройка у выходного тока ЦАП
			byte[] buf;
			buf = Global.ToFloatHART(newcur);
			SelKorDl();
			HOUT.COMMAND[0] = 131;
			HOUT.COMMANDi = 1;
			// The 5 data bytes are the units code at 0 followed by the 4 float bytes at 1 to 4.
			HOUT.KOL = 5;
			HOUT.DATA[0] = unit; // код единиц измерения подстройки
			HOUT.DATA[1] = buf[0];
			HOUT.DATA[2] = buf[1];
			HOUT.DATA[3] = buf[2];
			HOUT.DATA[4] = buf[3];
			HOUT.DATAi = 5;

			int returncomm = COMMANDOUT();
			if(returncomm != 0) return returncomm;
			if(HIN.COMMAND[0] != 131) return 1; // пришел ответ на неверную команду
			else
			{ // коммуникация прошла верна, но если команда 1 не выполнена, то вернуть код 1
				return 0;
			}
		}
	}
}
