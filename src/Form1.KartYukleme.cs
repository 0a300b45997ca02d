/*
 * Uploads access cards to terminals over TCP port 9747: either the one card typed into the form,
 * or every card in the local SQL CE table kartlar whose kart_grup is above 0. Both methods fill
 * the shared frame ethtx511 (positions 0 to 510) in the same layout: two command bytes, five
 * card-number bytes, group, a flag byte, start and end dates, two 16-character text fields, zero
 * padding, an 8-bit sum and a closing 0xFF. The socket slot tcpClient[nbag], the reply buffer
 * bytes, terminalIp, the two date pickers and checkBox27 are form state that each method
 * overwrites. After each frame is built, no(7) is called and the first byte of bytes is checked
 * against 49.
 */
using System;
using System.IO.Ports;
using System.DirectoryServices;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Principal;


using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Windows.Forms;  
using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing.Printing;


namespace EVVOLIN
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Sends the card in textBox103 to each terminal listed in dataGridView7, one connection at
		/// a time. For row n it opens tcpClient[n] to the IP in column 1, builds the frame, calls
		/// no(7) and closes the socket before going to the next row. The loop stops at
		/// Rows.Count-1, so the grid's last row is never used. A failed connect shows a message box
		/// and returns at once. Bad numeric input, or a reply whose bytes[0] is not 49, jumps to
		/// yok1, so terminals after that row get nothing.
		/// </summary>
		void kartyukle()
		{
			// Closes whatever socket is still in the slot nbag points at from an earlier call,
			// before nbag is reset to 0 below.
			if (tcpClient[nbag] != null)
         				{
         					tcpClient[nbag].Close();
         				}
            	// With fewer than two rows the loop below would run zero times, because it skips
            	// the last row, so the status bar reports an empty list instead.
            	if (dataGridView7.Rows.Count < 1+1)
            	{
            		toolStripStatusLabel1.Text="Terminal listesi boş kayıt yapılamadı ...";
					timer1.Enabled=true;
					toolStripStatusLabel1.Visible=true;
					tools=0;
					goto yok1;            		
            	}
            	// nbag is both the grid row index and the socket slot, so terminal row n always
            	// uses tcpClient[n].
            	nbag=0;
            	while(nbag<dataGridView7.Rows.Count-1)
            	{
            		if (tcpClient[nbag] != null)
         				{
         					tcpClient[nbag].Close();
         				}
         				tcpClient[nbag] = new TcpClient();
         				terminalIp= Convert.ToString(dataGridView7[1,nbag].Value);
         				try
            			{
            				// Connect is synchronous, so the method waits here until the terminal
            				// accepts or the attempt fails.
            				tcpClient[nbag].Connect(terminalIp,9747);
         					tcpClient[nbag].ReceiveBufferSize=bytes.Length;
            			}
					    catch 
				        {
				         				// A failed connection ends the whole method after closing
				         				// this socket, without reaching yok1 or the success text.
				         				MessageBox.Show("TERMİNAL IP "+terminalIp+" mesaj gönderilemiyor.  Network bağlantınızı ve diğer kullanıcıların bu IP 'ye bağlı olup olmadıklarını kontrol ediniz. " , "Bağlantı hatası",MessageBoxButtons.OK );
				         					tcpClient[nbag].Close();
				         					return;
				         				}
         							
						toolStripProgressBar1.Value=0;
						long e;
						byte a,b,c,d,son;
						// textBox103 and textBox107 must hold integers. Anything else ends the
						// upload with a message, and the socket is closed at yok1.
						long f;
						int deger;
						// The parse sits inside the loop, but the text boxes do not change between
						// passes, so a failure happens on the first row, after that row's socket
						// is open and before any frame is sent.
						if (!long.TryParse(textBox103.Text, out f) || !int.TryParse(textBox107.Text, out deger))
						{
							MessageBox.Show("Hatalı giriş. Girilen NUMERİK  olmalı. ", "Giriş hatası", MessageBoxButtons.OK);
							goto yok1;
						}
						
						// The whole card number goes into the five address bytes, as in the bulk
						// upload. Example: 70000 = 0x11170, which becomes "0000011170" and the
						// bytes 00 00 01 11 70.
						String adres=String.Format("{0:x}",f);
						// Left-pads with zeros to exactly 10 hex digits, so that the five
						// two-digit slices below always exist.
						while(adres.Length<10)
						{
							adres="0"+adres;
						}
					    a=Convert.ToByte(adres.Substring(0,2), 16);
					    b=Convert.ToByte(adres.Substring(2,2), 16);
					    c=Convert.ToByte(adres.Substring(4,2), 16);
					    d=Convert.ToByte(adres.Substring(6,2), 16);
					    son=Convert.ToByte(adres.Substring(8,2), 16);
					    
					    
				         // Bytes 0 and 1 are the same pair on every single upload. The bulk upload
				         // uses 0x09 in byte 1 instead of 0x22 when its first exchange got 49
				         // back.
				         ethtx511[0]= 0x18;
				         ethtx511[1]= 0x22; 
				       
				         ethtx511[2]= a;  
				         ethtx511[3]= b;
				         ethtx511[4]= c; 
				         ethtx511[5]= d;
				         ethtx511[6]= son;
				         // The group byte comes from the first ticked row only. If no row is
				         // ticked, byte 7 is 0.
				         ethtx511[7]=0;
				         // Column 0 is read as the tick box and column 1 as the group value.
				         // Convert.ToByte throws if that value is not numeric or is above 255.
				         for(int s=0;s<dataGridView5.RowCount;s++)
				         {
				         	if (Convert.ToBoolean(dataGridView5[0,s].Value)==true)
				         	{
				         		ethtx511[7]=Convert.ToByte(dataGridView5[1,s].Value);
				         	  	goto tamam3;
     						}
				         }
     					tamam3:
				         ethtx511[8]=0;  
				         // Only the top bit of byte 8 is used: 0x80 when checkBox27 is ticked,
				         // otherwise 0.
				         if (checkBox27.Checked==true)
				         {
				         	ethtx511[8]+=0x80;
				         }
				         // Bytes 9 to 11 hold the start day, month and Year-2000 from
				         // dateTimePicker4, and bytes 12 to 14 do the same from dateTimePicker5.
				         // For example, day 9 of month 4 gives bytes 9 and 4. Only years 2000 to
				         // 2255 fit in a byte; any other year makes Convert.ToByte throw.
				         ethtx511[9]=Convert.ToByte(dateTimePicker4.Value.Day);
				         ethtx511[10]=Convert.ToByte(dateTimePicker4.Value.Month);
				         ethtx511[11]=Convert.ToByte(dateTimePicker4.Value.Year-2000);
				         ethtx511[12]=Convert.ToByte(dateTimePicker5.Value.Day);
				         ethtx511[13]=Convert.ToByte(dateTimePicker5.Value.Month);
				         ethtx511[14]=Convert.ToByte(dateTimePicker5.Value.Year-2000);
				         // textBox107 is stored low byte first in bytes 15 and 16. For example,
				         // 300 gives 300 % 256 = 44 and 300 / 256 = 1. Values from 0 to 65535 fit;
				         // a negative value or one above 65535 makes Convert.ToByte throw.
				         ethtx511[15]=Convert.ToByte(Convert.ToInt32(textBox107.Text) % 256);
				         ethtx511[16]=Convert.ToByte(Convert.ToInt32(textBox107.Text)/ 256);
				         // Bytes 17 to 176 are always zero in the single upload.
				         ethtx511[17]=0;  
				         ethtx511[18]=0;
				         ethtx511[19]=0;
				         ethtx511[20]=0;
				         ethtx511[21]=0;
				         ethtx511[22]=0;
				         ethtx511[23]=0;
				         ethtx511[24]=0;
				         ethtx511[25]=0; 
				         ethtx511[26]=0;
				         ethtx511[27]=0;
				         ethtx511[28]=0;
				         ethtx511[29]=0;
				         ethtx511[30]=0;
				         ethtx511[31]=0;
				         ethtx511[32]=0;
				         ethtx511[33]=0;  
				         ethtx511[34]=0;
				         ethtx511[35]=0;
				         ethtx511[36]=0;
				         ethtx511[37]=0;
				         ethtx511[38]=0;
				         ethtx511[39]=0;
				         ethtx511[40]=0;
				         ethtx511[41]=0;
				         ethtx511[42]=0; 
				         ethtx511[43]=0;
				         ethtx511[44]=0;
				         ethtx511[45]=0;
				         ethtx511[46]=0;
				         ethtx511[47]=0;
				         ethtx511[48]=0;
				         ethtx511[49]=0;
				         ethtx511[50]=0;  
				         ethtx511[51]=0;
				         ethtx511[52]=0;
				         ethtx511[53]=0;
				         ethtx511[54]=0;
				         ethtx511[55]=0;
				         ethtx511[56]=0;
				         ethtx511[57]=0;
				         ethtx511[58]=0;
				         ethtx511[59]=0; 
				         ethtx511[60]=0;
				         ethtx511[61]=0;
				         ethtx511[62]=0;
				         ethtx511[63]=0;
				         ethtx511[64]=0;
				         ethtx511[65]=0;
				         ethtx511[66]=0;
				         ethtx511[67]=0;  
				         ethtx511[68]=0;
				         ethtx511[69]=0;
				         ethtx511[70]=0;
				         ethtx511[71]=0;
				         ethtx511[72]=0;
				         ethtx511[73]=0;
				         ethtx511[74]=0;
				         ethtx511[75]=0;
				         ethtx511[76]=0; 
				         ethtx511[77]=0;
				         ethtx511[78]=0;
				         ethtx511[79]=0;
				         ethtx511[80]=0;
				         ethtx511[81]=0;
				         ethtx511[82]=0;
				         ethtx511[83]=0;
				         ethtx511[84]=0;  
				         ethtx511[85]=0;
				         ethtx511[86]=0;
				         ethtx511[87]=0;
				         ethtx511[88]=0;
				         ethtx511[89]=0;
				         ethtx511[90]=0;
				         ethtx511[91]=0;
				         ethtx511[92]=0;
				         ethtx511[93]=0; 
				         ethtx511[94]=0;
				         ethtx511[95]=0;
				         ethtx511[96]=0;
				         ethtx511[97]=0;
				         ethtx511[98]=0;
				         ethtx511[99]=0;
				         ethtx511[100]=0;
				         ethtx511[101]=0; 
				         ethtx511[102]=0;
				         ethtx511[103]=0;
				         ethtx511[104]=0;
				         ethtx511[105]=0;
				         ethtx511[106]=0;
				         ethtx511[107]=0;
				         ethtx511[108]=0;
				         ethtx511[109]=0; 
				         ethtx511[110]=0;
				         ethtx511[111]=0;
				         ethtx511[112]=0;
				         ethtx511[113]=0;
				         ethtx511[114]=0;
				         ethtx511[115]=0;
				         ethtx511[116]=0;
				         ethtx511[117]=0; 
				         ethtx511[118]=0;
				         ethtx511[119]=0;
				         ethtx511[120]=0;
				         ethtx511[121]=0;
				         ethtx511[122]=0;
				         ethtx511[123]=0;
				         ethtx511[124]=0;
				         ethtx511[125]=0; 
				         ethtx511[126]=0;
				         ethtx511[127]=0;
				         ethtx511[128]=0;
				         ethtx511[129]=0;
				         ethtx511[130]=0;
				         ethtx511[131]=0;
				         ethtx511[132]=0;
				         ethtx511[133]=0; 
				         ethtx511[134]=0;
				         ethtx511[135]=0;
				         ethtx511[136]=0;
				         ethtx511[137]=0;
				         ethtx511[138]=0;
				         ethtx511[139]=0;
				         ethtx511[140]=0;
				         ethtx511[141]=0; 
				         ethtx511[142]=0;
				         ethtx511[143]=0;
				         ethtx511[144]=0;
				         ethtx511[145]=0;
				         ethtx511[146]=0;
				         ethtx511[147]=0;
				         ethtx511[148]=0;
				         ethtx511[149]=0; 
				         ethtx511[150]=0;
				         ethtx511[151]=0;
				         ethtx511[152]=0;
				         ethtx511[153]=0;
				         ethtx511[154]=0;
				         ethtx511[155]=0;
				         ethtx511[156]=0;
				         ethtx511[157]=0; 
				         ethtx511[158]=0;
				         ethtx511[159]=0;
				         ethtx511[160]=0;
				         ethtx511[161]=0;
				         ethtx511[162]=0;
				         ethtx511[163]=0;
				         ethtx511[164]=0;
				         ethtx511[165]=0; 
				         ethtx511[166]=0;
				         ethtx511[167]=0;
				         ethtx511[168]=0;
				         ethtx511[169]=0;
				         ethtx511[170]=0;
				         ethtx511[171]=0;
				         ethtx511[172]=0;
				         ethtx511[173]=0; 
				         ethtx511[174]=0;
				         ethtx511[175]=0;
				         ethtx511[176]=0; 
				        
				         int g;
				         byte h;
				         // textBox104 fills bytes 177 to 192. It is cut to 16 characters and
				         // padded with spaces, and the loop reads exactly the first 16, so "Ali"
				         // is sent as "Ali" followed by 13 spaces.
				         String tt=textBox104.Text;
				         while(tt.Length>16)
						 {
						 	tt=tt.Substring(0,16);
						 }
						 while(tt.Length<17)
						 {
						 	tt=tt + " ";	
						 }
				         g=0;
				    
					     // e walks the 16 frame positions while g indexes the padded string.
					     for (e=177;e<193;e++)
					     {
					     	char cc=tt[g];
					     	// ğ, Ğ, ı, İ, ş and Ş are above 255 and would make Convert.ToByte
					     	// throw. ç, ö and ü and their capitals would otherwise go through as
					     	// single bytes above 127. After the mapping these twelve letters
					     	// arrive as plain ASCII letters. Any other character above 255 still
					     	// makes Convert.ToByte throw.
					     	if(cc=='ğ') cc='g';
							if(cc=='Ğ') cc='G';
						    if(cc=='İ') cc='I';
						    if(cc=='ı') cc='i';
						   	if(cc=='Ö') cc='O';
						   	if(cc=='ö') cc='o';
							if(cc=='ç') cc='c';
							if(cc=='Ç') cc='C';
							if(cc=='ü') cc='u';
							if(cc=='Ü') cc='U';
							if(cc=='ş') cc='s';
							if(cc=='Ş') cc='S';
					     	h=Convert.ToByte(cc);
						    ethtx511[e]=h;
				    	 	g++;
					     }
					     
					     // textBox105 goes through the same cut, padding and mapping into bytes
					     // 193 to 208.
					     tt=textBox105.Text;
				         while(tt.Length>16)
						 {
						 	tt=tt.Substring(0,16);
						 }
						 while(tt.Length<17)
						 {
						 	tt=tt + " ";	
						 }
				         g=0;
					     for (e=193;e<209;e++)
					     {
					     	char cc=tt[g];
					     	if(cc=='ğ') cc='g';
							if(cc=='Ğ') cc='G';
						    if(cc=='İ') cc='I';
						    if(cc=='ı') cc='i';
						   	if(cc=='Ö') cc='O';
						   	if(cc=='ö') cc='o';
							if(cc=='ç') cc='c';
							if(cc=='Ç') cc='C';
							if(cc=='ü') cc='u';
							if(cc=='Ü') cc='U';
							if(cc=='ş') cc='s';
							if(cc=='Ş') cc='S';
					     	ethtx511[e]=Convert.ToByte(cc);
				    	 	g++;
					     }
				         // With bytes 209 to 508 zeroed, every position from 0 to 510 is written
				         // on each pass, so nothing from an earlier frame remains in the shared
				         // array.
				         for (e=209;e<509;e++)
					     {
					     	ethtx511[e]=0;                     		
					     }
				         // The checksum is the byte sum of positions 0 to 508, wrapping at 256
				         // because byte addition is unchecked by default. For example, a running
				         // total of 0x1234 is stored as 0x34. Byte 510 is the fixed 0xFF end
				         // marker.
				         byte ctopla=0;
					     for (e=0;e<509;e++)
					     {
					     	ctopla+=ethtx511[e];                     		
					     }
					     ethtx511[509]=ctopla;
					     ethtx511[510]=0xff;
					     // After no(7), the first byte of the shared bytes buffer decides the
					     // outcome. Any value other than 49 stops the loop with a retry message
					     // and skips the remaining terminals.
					     no(7);
					     if (bytes[0]!=49)
				         {		
				         	toolStripStatusLabel1.Text="İşlem tamamlanamadı tekrar deneyiniz ...";
							timer1.Enabled=true;
							toolStripStatusLabel1.Visible=true;
							tools=0;
							goto yok1;
				         }
				         // The socket is closed before nbag moves on, so at most one terminal
				         // connection is open at a time.
				         tcpClient[nbag].Close();
				         nbag++;
				         }
				          
                    // Reached only when every terminal row was sent a frame and 49 came back in
                    // bytes[0] each time.
                    toolStripStatusLabel1.Text=textBox103.Text+" No'lu KART  yüklendi ...";
					timer1.Enabled=true;
					toolStripStatusLabel1.Visible=true;
					tools=0;  
				    // Every goto lands here. The socket in slot nbag is closed once more, and any
				    // exception from Close is ignored.
				    yok1:;
				    try
            		{
            			tcpClient[nbag].Close();
            		}
					    catch 
				         {
				         				
				         		}
					}
		
		/// <summary>
		/// Sends every card in kartlar whose kart_grup is above 0 to the first ticked terminal in
		/// dataGridView3, and logs one line per outcome in listBox7. It connects once, sends a
		/// 9-byte frame through no(1) whose reply sets el, then sends the cards one by one over
		/// that same connection through no(7). Each card's dates and kapasite_kont value pass
		/// through dateTimePicker4, dateTimePicker5 and checkBox27, so afterwards those controls
		/// show the last card's values. An exception other than a failed date read leaves the
		/// method; the using blocks still close the database connection.
		/// </summary>
		void kartyukletum()
		{
			int el=0;
			int exi;
			long i;
			toolStripProgressBar1.Value=0;
          	// The progress bar takes its maximum from listBox4's item count and moves by one for
          	// each card whose reply was handled; skipped cards do not move it.
          	i=10000000;  toolStripProgressBar1.Maximum=listBox4.Items.Count;
          	if (tcpClient[nbag] != null)
         				{
         					tcpClient[nbag].Close();
         				}
         				

				if (dataGridView3.Rows.Count < 1+1)
            	{
            		listBox7.Items.Add("Terminal listesi boş kayıt yapılamadı ...");
					goto yok1;            		
            	}
				// Only the first row with column 2 ticked is used, and its IP comes from column 3.
				// The loop is left by goto tamam4, so exi keeps that row's index for the error
				// message further down. As in the single upload, the last grid row is never
				// examined.
				for(exi=0;exi<dataGridView3.Rows.Count-1;exi++)
            	{
	         		if (Convert.ToBoolean(dataGridView3[2,exi].Value)==true) 
	         	 	{
	         	 		terminalIp=Convert.ToString(dataGridView3[3,exi].Value);
	         		   	tcpClient[nbag] = new TcpClient();
				    	try
				    	{
	         				tcpClient[nbag].Connect(terminalIp,9747);
         					tcpClient[nbag].ReceiveBufferSize=bytes.Length;
         					listBox7.Items.Add("SEÇİLEN TERMİNAL IP "+terminalIp);
				    	}
				    	catch 
				        {
				         				listBox7.Items.Add("TERMİNAL IP "+terminalIp+" bağlantı kurulamıyor...");
				         				goto yok1;
				       	}
				         goto tamam4;
					}
            	}
				// Reached only when no row is ticked.
				listBox7.Items.Add("Seçilmiş terminal bulunamadı...");
         		goto yok1;
         
				tamam4:;
         	   try
         	   {
         		// A fixed 9-byte frame. Byte 7 is the sum of bytes 0 to 6 mod 256:
         		// 0x27+0x3D+0x9D+0xFF+0x01 = 513, which gives 1. Byte 8 is 9.
         		ethtx9[0]= 0x27;
         		ethtx9[1]= 0;
         		ethtx9[2]= 0x3D;
         		ethtx9[3]= 0x9D;
         		ethtx9[4]= 0xFF;
         		ethtx9[5]= 1;
         		ethtx9[6]= 0;
				ethtx9[7]=Convert.ToByte((ethtx9[0]+ethtx9[1]+ethtx9[2]+ethtx9[3]+ethtx9[4]+ethtx9[5]+ethtx9[6]) % 256); 
				ethtx9[8]=9;
         		no(1);
		 	   // el is 1 only when no(1) left 49 in bytes[0]. Otherwise, or if anything in this
		 	   // try throws, el stays 0 and every card goes out with 0x22 in byte 1 instead of
		 	   // 0x09.
		 	   if(bytes[0]==49)
			   {
			   		el=1;
			   }
			   else
			   {
			   	el=0;
			   	listBox7.Items.Add("Hafıza silinemedi...");
			   }
         		}
         		catch
         		{}         		
				long i1;
				byte a,b,c,d,son;
				long f;
				toolStripProgressBar1.Value=0;
				using (SqlCeConnection mysqlconnection = new SqlCeConnection(conString))
				{
               mysqlconnection.Open(); 
               // The reader indexes used below follow this column order: 0 ad, 1 soyad, 2 tarih1,
               // 3 tarih2, 4 kapasite_kont, 5 kart_grup and 6 kartno.
               using (SqlCeCommand mysqlcommand = new SqlCeCommand("SELECT ad,soyad,tarih1,tarih2,kapasite_kont,kart_grup,kartno FROM kartlar where kart_grup>0",mysqlconnection))
               {
               SqlCeDataReader myReader =mysqlcommand.ExecuteReader();               
              
               while (myReader.Read())
               { 
                    // A card whose date cannot be read is not sent, so it never takes the dates
                    // of the card before it.
                    try
                    {
                    	dateTimePicker4.Value=Convert.ToDateTime(myReader[2]);
                    	dateTimePicker5.Value=Convert.ToDateTime(myReader[3]);
                    }
                    catch 
                    {
                    	listBox7.Items.Add(myReader[6].ToString()+" KART  yüklenmedi ...");
                    	continue;
                    }
					// The whole card number goes into the five bytes, as in the single upload, so
					// all five can be non-zero. Numbers up to 0xFFFFFFFFFF fit in the 10
					// hex digits.
					f=Convert.ToInt64(myReader[6]);
					String adres=String.Format("{0:x}",f);
						while(adres.Length<10)
						{
							adres="0"+adres;
						}
					a=Convert.ToByte(adres.Substring(0,2), 16);
					b=Convert.ToByte(adres.Substring(2,2), 16);
					c=Convert.ToByte(adres.Substring(4,2), 16);
					d=Convert.ToByte(adres.Substring(6,2), 16);
					son=Convert.ToByte(adres.Substring(8,2), 16);
					Int64 tur=Convert.ToInt64(myReader[5].ToString());
					
				     ethtx511[0]= 0x18;
				     if(el==1)
				     {
				    	 ethtx511[1]= 0x9; 
				     }
				     else
				     {
				     	ethtx511[1]= 0x22; 
				     }
				     ethtx511[2]= a;  
				     ethtx511[3]= b;
				     ethtx511[4]= c; 
				     ethtx511[5]= d;
				     ethtx511[6]= son;
				     // kart_grup must fit in a byte. The query already keeps it above 0, but a
				     // value above 255 makes Convert.ToByte throw, and the exception ends the
				     // upload.
				     ethtx511[7]= Convert.ToByte(myReader[5].ToString());  
				     ethtx511[8]=0;  
				     // Only the exact string "1" in kapasite_kont ticks checkBox27 and so sets the
				     // 0x80 bit of byte 8.
				     if(Convert.ToString(myReader[4])=="1")
				     {
				        	checkBox27.Checked=true;
				        }
				        else
				        {
				        	checkBox27.Checked=false;
				        }
				     if (checkBox27.Checked==true)
				     {
				     	ethtx511[8]+=0x80;
				     }
				     // Same date encoding as the single upload, read from the pickers that were
				     // just loaded with this card's tarih1 and tarih2.
				     ethtx511[9]=Convert.ToByte(dateTimePicker4.Value.Day);
				     ethtx511[10]=Convert.ToByte(dateTimePicker4.Value.Month);
				     ethtx511[11]=Convert.ToByte(dateTimePicker4.Value.Year-2000);
				     ethtx511[12]=Convert.ToByte(dateTimePicker5.Value.Day);
				     ethtx511[13]=Convert.ToByte(dateTimePicker5.Value.Month);
				     ethtx511[14]=Convert.ToByte(dateTimePicker5.Value.Year-2000);
				     // Bytes 15 and 16, which the single upload fills from textBox107, are zero
				     // here, as are bytes 17 to 176.
				     ethtx511[15]=0;  
				     ethtx511[16]=0;  
				     ethtx511[17]=0;  
				     ethtx511[18]=0;
				     ethtx511[19]=0;
				     ethtx511[20]=0;
				     ethtx511[21]=0;
				     ethtx511[22]=0;
				     ethtx511[23]=0;
				     ethtx511[24]=0;
				     ethtx511[25]=0; 
				     ethtx511[26]=0;
				     ethtx511[27]=0;
				     ethtx511[28]=0;
				     ethtx511[29]=0;
				     ethtx511[30]=0;
				     ethtx511[31]=0;
				     ethtx511[32]=0;
				     ethtx511[33]=0;  
				     ethtx511[34]=0;
				     ethtx511[35]=0;
				     ethtx511[36]=0;
				     ethtx511[37]=0;
				     ethtx511[38]=0;
				     ethtx511[39]=0;
				     ethtx511[40]=0;
				     ethtx511[41]=0;
				     ethtx511[42]=0; 
				     ethtx511[43]=0;
				     ethtx511[44]=0;
				     ethtx511[45]=0;
				     ethtx511[46]=0;
				     ethtx511[47]=0;
				     ethtx511[48]=0;
				     ethtx511[49]=0;
				     ethtx511[50]=0;  
				     ethtx511[51]=0;
				     ethtx511[52]=0;
				     ethtx511[53]=0;
				     ethtx511[54]=0;
				     ethtx511[55]=0;
				     ethtx511[56]=0;
				     ethtx511[57]=0;
				     ethtx511[58]=0;
				     ethtx511[59]=0; 
				     ethtx511[60]=0;
				     ethtx511[61]=0;
				     ethtx511[62]=0;
				     ethtx511[63]=0;
				     ethtx511[64]=0;
				     ethtx511[65]=0;
				     ethtx511[66]=0;
				     ethtx511[67]=0;  
				     ethtx511[68]=0;
				     ethtx511[69]=0;
				     ethtx511[70]=0;
				     ethtx511[71]=0;
				     ethtx511[72]=0;
				     ethtx511[73]=0;
				     ethtx511[74]=0;
				     ethtx511[75]=0;
				     ethtx511[76]=0; 
				     ethtx511[77]=0;
				     ethtx511[78]=0;
				     ethtx511[79]=0;
				     ethtx511[80]=0;
				     ethtx511[81]=0;
				     ethtx511[82]=0;
				     ethtx511[83]=0;
				     ethtx511[84]=0;  
				     ethtx511[85]=0;
				     ethtx511[86]=0;
				     ethtx511[87]=0;
				     ethtx511[88]=0;
				     ethtx511[89]=0;
				     ethtx511[90]=0;
				     ethtx511[91]=0;
				     ethtx511[92]=0;
				     ethtx511[93]=0; 
				     ethtx511[94]=0;
				     ethtx511[95]=0;
				     ethtx511[96]=0;
				     ethtx511[97]=0;
				     ethtx511[98]=0;
				     ethtx511[99]=0;
				     ethtx511[100]=0;
				     ethtx511[101]=0; 
				     ethtx511[102]=0;
				     ethtx511[103]=0;
				     ethtx511[104]=0;
				     ethtx511[105]=0;
				     ethtx511[106]=0;
				     ethtx511[107]=0;
				     ethtx511[108]=0;
				     ethtx511[109]=0; 
				     ethtx511[110]=0;
				     ethtx511[111]=0;
				     ethtx511[112]=0;
				     ethtx511[113]=0;
				     ethtx511[114]=0;
				     ethtx511[115]=0;
				     ethtx511[116]=0;
				     ethtx511[117]=0; 
				     ethtx511[118]=0;
				     ethtx511[119]=0;
				     ethtx511[120]=0;
				     ethtx511[121]=0;
				     ethtx511[122]=0;
				     ethtx511[123]=0;
				     ethtx511[124]=0;
				     ethtx511[125]=0; 
				     ethtx511[126]=0;
				     ethtx511[127]=0;
				     ethtx511[128]=0;
				     ethtx511[129]=0;
				     ethtx511[130]=0;
				     ethtx511[131]=0;
				     ethtx511[132]=0;
				     ethtx511[133]=0; 
				     ethtx511[134]=0;
				     ethtx511[135]=0;
				     ethtx511[136]=0;
				     ethtx511[137]=0;
				     ethtx511[138]=0;
				     ethtx511[139]=0;
				     ethtx511[140]=0;
				     ethtx511[141]=0; 
				     ethtx511[142]=0;
				     ethtx511[143]=0;
				     ethtx511[144]=0;
				     ethtx511[145]=0;
				     ethtx511[146]=0;
				     ethtx511[147]=0;
				     ethtx511[148]=0;
				     ethtx511[149]=0; 
				     ethtx511[150]=0;
				     ethtx511[151]=0;
				     ethtx511[152]=0;
				     ethtx511[153]=0;
				     ethtx511[154]=0;
				     ethtx511[155]=0;
				     ethtx511[156]=0;
				     ethtx511[157]=0; 
				     ethtx511[158]=0;
				     ethtx511[159]=0;
				     ethtx511[160]=0;
				     ethtx511[161]=0;
				     ethtx511[162]=0;
				     ethtx511[163]=0;
				     ethtx511[164]=0;
				     ethtx511[165]=0; 
				     ethtx511[166]=0;
				     ethtx511[167]=0;
				     ethtx511[168]=0;
				     ethtx511[169]=0;
				     ethtx511[170]=0;
				     ethtx511[171]=0;
				     ethtx511[172]=0;
				     ethtx511[173]=0; 
				     ethtx511[174]=0;
				     ethtx511[175]=0;
				     ethtx511[176]=0;  
				    
				     
					int g;
				     byte h;
				     // ad and soyad fill bytes 177 to 192 and 193 to 208 with the same cutting,
				     // padding and character mapping as the single upload.
				     String tt=myReader[0].ToString();
				     while(tt.Length>16)
					 {
					 	tt=tt.Substring(0,16);
					 }
					 while(tt.Length<17)
					 {
					 	tt=tt + " ";	
					 }
			         g=0;
			    
				     for (i1=177;i1<193;i1++)
				     {
				     	char cc=tt[g];
				     	if(cc=='ğ') cc='g';
						if(cc=='Ğ') cc='G';
					    if(cc=='İ') cc='I';
					    if(cc=='ı') cc='i';
					   	if(cc=='Ö') cc='O';
					   	if(cc=='ö') cc='o';
						if(cc=='ç') cc='c';
						if(cc=='Ç') cc='C';
						if(cc=='ü') cc='u';
						if(cc=='Ü') cc='U';
						if(cc=='ş') cc='s';
						if(cc=='Ş') cc='S';
				     	h=Convert.ToByte(cc);
					    ethtx511[i1]=h;
			    	 	g++;
				     }
				     tt=myReader[1].ToString();
			         while(tt.Length>16)
					 {
					 	tt=tt.Substring(0,16);
					 }
					 while(tt.Length<17)
					 {
					 	tt=tt + " ";	
					 }
			         g=0;
				     for (i1=193;i1<209;i1++)
				     {
				     	char cc=tt[g];
				     	if(cc=='ğ') cc='g';
						if(cc=='Ğ') cc='G';
					    if(cc=='İ') cc='I';
					    if(cc=='ı') cc='i';
					   	if(cc=='Ö') cc='O';
					   	if(cc=='ö') cc='o';
						if(cc=='ç') cc='c';
						if(cc=='Ç') cc='C';
						if(cc=='ü') cc='u';
						if(cc=='Ü') cc='U';
						if(cc=='ş') cc='s';
						if(cc=='Ş') cc='S';
				     	ethtx511[i1]=Convert.ToByte(cc);
			    	 	g++;

				     }
			         // Same zero fill, byte-sum checksum and 0xFF end marker as the single upload.
			         for (i1=209;i1<509;i1++)
				     {
				     	ethtx511[i1]=0;                     		
				     }
			        byte ctopla=0;
				     for (i1=0;i1<509;i1++)
				     {
				     	ctopla+=ethtx511[i1];                     		
				     }
				     ethtx511[509]=ctopla;
				     ethtx511[510]=0xff;
				     // Counts down from 10,000,000 doing nothing, as a pause before no(7); how
				     // long it lasts depends on the processor.
				     i=10000000;
 				    for (;i>0;i--);         
				     no(7);
				     // When bytes[0] is not 49, bytes[1] picks the message. 49 and 50 each log
				     // their own card message. Any other value logs terminalIp with the column 1
				     // text of the ticked row. Either way the loop goes on to the next card.
				     if (bytes[0]!=49)
			         {		
			         	if(bytes[1]==49)
			         	{
			         		listBox7.Items.Add("SIFIR No'lu KART  yüklenmedi ...");
			         	}
			         	else if(bytes[1]==50)
			         	{
			         		listBox7.Items.Add(myReader[6].ToString()+"  TEKRARLANAN KART kullanılamaz ...");
			         	}
			         	else
			         	{
			         		tt=Convert.ToString(dataGridView3[1,exi].Value);
					        listBox7.Items.Add(terminalIp+" "+tt+" TERMİNALİNE KART YÜKLENEMEDİ ...");
			         	}
			         }
			         else
			         {
						listBox7.Items.Add(myReader[6].ToString()+" KART  yüklendi ...");
			         }
			        
	         		// A second pause after each card, then the progress bar moves by one.
	         		i=10000000;
		            for (;i>0;i--);            
				    toolStripProgressBar1.Value++;
			}
               }
		         	
		         // olumlu4 is reached only after the reader loop has finished; every goto to yok1
		         // happens earlier and skips it.
		         mysqlconnection.Close();
		        
             	olumlu4();
				}
				
				// Every path that does not throw ends here: the progress bar is reset and the
				// socket is closed, with errors from Close ignored.
				yok1:;
				toolStripProgressBar1.Value=0;
				try
            	{
            		tcpClient[nbag].Close();
            	}
					    catch 
				         {
				         				
				         		}
		}
	}
}
