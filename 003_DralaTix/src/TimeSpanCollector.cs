/*
 * Times named sections of work by key. Each BeginCollect/EndCollect pair records a start and end
 * entry in a TimeSpanCollectNode kept per key. Five parallel lists also log every begin and end
 * event in call order, with its node, entry index, kind and extra data. Start and Stop stamp the
 * overall window, and BeginCollect stamps the start itself if it is still unset. GetPrintString
 * renders total, average, detail and serial sections chosen by flags. ToDictionary and Clone
 * flatten nodes together with their children. EndCollect throws ArgumentException for a key that
 * has no node yet, so a key needs a BeginCollect (or an indexer read) first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DralaTix {
	/// <summary>
	/// 取得一時間區間的資訊
	/// </summary>
	[SerializableAttribute()]
	sealed class TimeSpanCollector: IDisposable, ICloneable {
		/// <summary>
		/// 取得時間區間資訊的結點列表
		/// </summary>
		private Dictionary<string, TimeSpanCollectNode> _CollectNodes;
		/// <summary>
		/// 開始取得的時間
		/// </summary>
		private DateTime _StartDate;
		/// <summary>
		/// 停止取得的時間
		/// </summary>
		private DateTime _StopDate;
		/// <summary>
		/// Holds the key of the most recent BeginCollect; EndCollect leaves it unchanged.
		/// </summary>
		private string _BeforeKey;
		/// <summary>
		/// 連續蒐集資訊的鍵的列表
		/// </summary>
		private List<string> _SerialCollectKeys;
		/// <summary>
		/// 連續蒐集資訊的結點列表
		/// </summary>
		private List<TimeSpanCollectNode> _SerialCollectNodes;
		/// <summary>
		/// 連續蒐集資訊的時間資料集位置列表
		/// </summary>
		private List<int> _SerialCollectPositions;
		/// <summary>
		/// 蒐集的方式
		/// </summary>
		private enum CollectType {
			/// <summary>
			/// 開始的時間
			/// </summary>
			Begin,
			/// <summary>
			/// 結束的時間
			/// </summary>
			End
		}
		/// <summary>
		/// 連續時間蒐集方式的列表
		/// </summary>
		private List<CollectType> _SerialCollectTypes;
		/// <summary>
		/// 連續時間的額外資料
		/// </summary>
		private List<string> _SerialCollectDatas;
		/// <summary>
		/// 初始化一個新的 <see cref="TimeSpanCollector" /> 類別的新執行個體
		/// </summary>
		public TimeSpanCollector() {
			// All collections are created here so every method can assume non-null lists until
			// Dispose.
			Initialize();
		}
		/// <summary>
		/// 初始化
		/// </summary>
		private void Initialize() {
			// The five serial lists grow together, one entry per BeginCollect or EndCollect. They
			// must stay the same length because GetPrintStringForSerial reads them all with the
			// same index.
			_CollectNodes = new Dictionary<string, TimeSpanCollectNode> ();
			_SerialCollectKeys = new List<string> ();
			_SerialCollectNodes = new List<TimeSpanCollectNode> ();
			_SerialCollectPositions = new List<int> ();
			_SerialCollectTypes = new List<CollectType> ();
			_SerialCollectDatas = new List<string> ();
		}
		/// <summary>
		/// 開始蒐集
		/// </summary>
		public void Start() {
			// Overwrites any start time already set, including one stamped by BeginCollect.
			_StartDate = Environments.FullDateTime;
		}
		/// <summary>
		/// 重設
		/// </summary>
		public void Reset() {
			// Discards every node and the whole event log, then restarts the window. _StopDate
			// keeps its old value until Stop is called again.
			Initialize();
			_StartDate = Environments.FullDateTime;
		}
		/// <summary>
		/// 停止蒐集
		/// </summary>
		public void Stop() {
			_StopDate = Environments.FullDateTime;
		}
		/// <summary>
		/// 給定指定的資訊型態，取得可列印的字串
		/// </summary>
		/// <param name="ByPrintInfo">資訊型態</param>
		/// <returns>可列印的字串</returns>
		public string GetPrintString(TimeSpanCollectPrintInfo ByPrintInfo) {
			StringBuilder StrBld = new StringBuilder ();

			StrBld.AppendLine("TimeSpans{");

			// The null test also covers a disposed collector, whose node map is set to null.
			if (_CollectNodes == null || _CollectNodes.Count == 0) StrBld.AppendLine("No has any TimeSpan"); else {
				// 準備時間格式化的字串格式
				#region  準備時間格式化的字串格式 
				DralaTix.DateSystem.DateTimePattern DateTimePat;
				// One pattern of 24-hour hour, minute, second and three-digit millisecond, with
				// separators ":", ":", ".", " ". It is shared by every timestamp printed below.
				DateTimePat = new DralaTix.DateSystem.DateTimePattern ();
				DateTimePat.HourPattern.Specifier = DralaTix.DateSystem.HourSpecifier.HH24Hours;
				DateTimePat.HourPattern.Separator = ":";
				DateTimePat.MinutePattern.Specifier = DralaTix.DateSystem.MinuteSpecifier.mm;
				DateTimePat.MinutePattern.Separator = ":";
				DateTimePat.SecondPattern.Specifier = DralaTix.DateSystem.SecondSpecifier.ss;
				DateTimePat.SecondPattern.Separator = ".";
				DateTimePat.MillisecondPattern.Specifier = DralaTix.DateSystem.MillisecondSpecifier.fff;
				DateTimePat.MillisecondPattern.Separator = " ";

				var DateTimeFormatter = new DralaTix.DateSystem.DateTimeFormatter(DateTimePat);
				#endregion
				StrBld.AppendLine("\t" + "Start Time-Spot=" + DateTimeFormatter.Format(_StartDate));
				StrBld.AppendLine();
				// A blank line goes before a section only when the flag checked just before it was
				// included, because each excluded flag resets HasAppendLine. For example,
				// Total|Average puts a blank line between the two sections, while Total|Detial
				// puts none.
				bool HasAppendLine = false;
				if (Enums.Include(ByPrintInfo, TimeSpanCollectPrintInfo.Total) == true) {
					if (HasAppendLine == true) StrBld.AppendLine();
					GetPrintStringForTotal(StrBld, DateTimeFormatter);
					HasAppendLine = true;
				} else HasAppendLine = false;
				if (Enums.Include(ByPrintInfo, TimeSpanCollectPrintInfo.Average) == true) {
					if (HasAppendLine == true) StrBld.AppendLine();
					GetPrintStringForAverage(StrBld, DateTimeFormatter);
					HasAppendLine = true;
				} else HasAppendLine = false;
				if (Enums.Include(ByPrintInfo, TimeSpanCollectPrintInfo.Detial) == true) {
					if (HasAppendLine == true) StrBld.AppendLine();
					GetPrintStringForDetial(StrBld, DateTimeFormatter);
					HasAppendLine = true;
				} else HasAppendLine = false;
				if (Enums.Include(ByPrintInfo, TimeSpanCollectPrintInfo.Serial) == true) {
					if (HasAppendLine == true) StrBld.AppendLine();
					GetPrintStringForSerial(StrBld, DateTimeFormatter);
					HasAppendLine = true;
				} else HasAppendLine = false;


				StrBld.AppendLine();
				// If Stop was never called, _StopDate is the default DateTime and prints as such.
				StrBld.AppendLine("\t" + "End Time-Spot=" + DateTimeFormatter.Format(_StopDate));
			}

			StrBld.AppendLine("}");

			return StrBld.ToString();
		}
		/// <summary>
		/// 取得[總和]型態所包含的字串(多行)
		/// </summary>
		/// <param name="ByStringBuilder">儲存字串的字串建構計</param>
		/// <param name="ByDateTimeFormatter">日期時間的格式</param>
		private void GetPrintStringForTotal(StringBuilder ByStringBuilder, DralaTix.DateSystem.DateTimeFormatter ByDateTimeFormatter) {
			// One line per top-level key showing the summed span and the entry count. Child nodes
			// follow, indented one level by the node's GetPrintString(1).
			ByStringBuilder.AppendLine("\t" + "*Total");
			foreach (KeyValuePair<string, TimeSpanCollectNode> SubItem in _CollectNodes) {
				TimeSpanCollectNode CollectNode = null;
				CollectNode = SubItem.Value;
				int Count = 0;
				Count = CollectNode.Count;
				int LastIndex = Count - 1;

				TimeSpan TotalTimeSpan;
				TotalTimeSpan = new TimeSpan ();
				TotalTimeSpan = CollectNode.GetTotalTimeSpan();
				ByStringBuilder.AppendLine(("\t" + "[") + SubItem.Key + ("]" + ("\t" + (TotalTimeSpan.ToString() + (" (" + (CollectNode.Count.ToString() + ")"))))));

				if (SubItem.Value.Nodes.Count > 0) ByStringBuilder.AppendLine(SubItem.Value.GetPrintString(1));
			}
		}
		/// <summary>
		/// 取得[平均]型態所包含的字串(多行)
		/// </summary>
		/// <param name="ByStringBuilder">儲存字串的字串建構計</param>
		/// <param name="ByDateTimeFormatter">日期時間的格式</param>
		private void GetPrintStringForAverage(StringBuilder ByStringBuilder, DralaTix.DateSystem.DateTimeFormatter ByDateTimeFormatter) {
			ByStringBuilder.AppendLine("\t" + "*Average");
			foreach (KeyValuePair<string, TimeSpanCollectNode> SubItem in _CollectNodes) {
				TimeSpanCollectNode CollectNode = null;
				CollectNode = SubItem.Value;
				int Count = 0;
				Count = CollectNode.Count;
				int LastIndex = Count - 1;

				TimeSpan TotalTimeSpan;
				TotalTimeSpan = new TimeSpan ();
				TotalTimeSpan = CollectNode.GetTotalTimeSpan();

				Int64 AvgTotalMillisecond = 0;
				// Average is the total in milliseconds divided by the count and rounded with
				// Math.Round, which rounds halves to even. For example, 1000 ms over 3 entries
				// gives 333.33, rounded to 333 ms. A count of zero keeps 0 and avoids dividing by
				// zero.
				if (CollectNode.Count > 0) AvgTotalMillisecond = Convert.ToInt64(System.Math.Round(TotalTimeSpan.TotalMilliseconds / CollectNode.Count));

				TimeSpan AvgTimeSpan;
				AvgTimeSpan = new TimeSpan ();
				AvgTimeSpan = TimeSpan.FromMilliseconds(AvgTotalMillisecond);
				ByStringBuilder.AppendLine(("\t" + "[") + SubItem.Key + ("]" + ("\t" + (AvgTimeSpan.ToString() + (" (" + (CollectNode.Count.ToString() + ")"))))));

				if (SubItem.Value.Nodes.Count > 0) ByStringBuilder.AppendLine(SubItem.Value.GetPrintString(1));
			}
		}
		/// <summary>
		/// 取得[明細]型態所包含的字串(多行)
		/// </summary>
		/// <param name="ByStringBuilder">儲存字串的字串建構計</param>
		/// <param name="ByDateTimeFormatter">日期時間的格式</param>
		private void GetPrintStringForDetial(StringBuilder ByStringBuilder, DralaTix.DateSystem.DateTimeFormatter ByDateTimeFormatter) {
			// Lists every start, end and span entry of each key inside braces, numbered from 1.
			ByStringBuilder.AppendLine("\t" + "*Detial");
			foreach (KeyValuePair<string, TimeSpanCollectNode> SubItem in _CollectNodes) {
				TimeSpanCollectNode CollectNode = null;
				CollectNode = SubItem.Value;
				int Count = 0;
				Count = CollectNode.Count;
				int LastIndex = 0;
				LastIndex = Count - 1;

				TimeSpan TimeSpan;
				TimeSpan = new TimeSpan ();
				DateTime StartTimeSpot;
				StartTimeSpot = new DateTime ();
				DateTime EndTimeSpot;
				EndTimeSpot = new DateTime ();
				ByStringBuilder.AppendLine(("\t" + "[") + SubItem.Key + ("]" + ("\t" + (CollectNode.GetTotalTimeSpan().ToString() + (" (" + (CollectNode.Count.ToString() + "){"))))));
				// Entries are joined by newlines with none after the last one. The child block or
				// the closing newline below then decides what follows.
				for (int I = 0; I <= LastIndex; I++) {
					StartTimeSpot = CollectNode.StartTimeSpots[I];
					EndTimeSpot = CollectNode.EndTimeSpots[I];
					TimeSpan = CollectNode.TimeSpans[I];
					ByStringBuilder.Append(("\t" + (("\t" + (I + 1).ToString()) + ("\t" + ("StartTime=" + (ByDateTimeFormatter.Format(StartTimeSpot) + ("\t" + ("EndTime=" + (ByDateTimeFormatter.Format(EndTimeSpot) + ("\t" + ("TimeSpan=" + TimeSpan.ToString())))))))))));
					if (I != LastIndex) ByStringBuilder.AppendLine();
				}
				if (SubItem.Value.Nodes.Count > 0) {
					ByStringBuilder.AppendLine();
					// Child nodes are rendered with their full detail through
					// GetPrintStringAll(1).
					ByStringBuilder.Append(SubItem.Value.GetPrintStringAll(1));
				}
				ByStringBuilder.AppendLine();
				ByStringBuilder.AppendLine("\t" + "}");
			}
		}
		/// <summary>
		/// 取得[連續]型態所包含的字串(多行)
		/// </summary>
		/// <param name="ByStringBuilder">儲存字串的字串建構計</param>
		/// <param name="ByDateTimeFormatter">日期時間的格式</param>
		private void GetPrintStringForSerial(StringBuilder ByStringBuilder, DralaTix.DateSystem.DateTimeFormatter ByDateTimeFormatter) {
			ByStringBuilder.AppendLine("\t" + "*Serial");
			// Replays the event log in call order. This shows how sections under different keys
			// interleaved, which the per-key sections cannot.
			int LastIndex = _SerialCollectKeys.Count - 1;
			for (int I = 0; I <= LastIndex; I++) {
				string Key = null;
				Key = _SerialCollectKeys[I];
				TimeSpanCollectNode Node = null;
				Node = _SerialCollectNodes[I];
				int Position = 0;
				Position = _SerialCollectPositions[I];
				TimeSpanCollector.CollectType CollectType = default(TimeSpanCollector.CollectType);
				CollectType = _SerialCollectTypes[I];
				string Data = null;
				Data = _SerialCollectDatas[I];

				// PadRight(5) lines up "End" with "Begin". Position is the index into that node's
				// start or end lists recorded when the event was logged.
				ByStringBuilder.Append("\t" + (I + 1).ToString() + "\t" + CollectType.ToString().PadRight(5, ' ') + (" [" + (Key + ("] (" + (Position.ToString() + ")\t")))));
				switch (CollectType) {
					case TimeSpanCollector.CollectType.Begin:
						// A Begin event prints its start timestamp and an End event prints its end
						// timestamp, both read at the stored position.
						ByStringBuilder.Append(ByDateTimeFormatter.Format(Node.StartTimeSpots[Position]));
						break;
					case TimeSpanCollector.CollectType.End:
						ByStringBuilder.Append(ByDateTimeFormatter.Format(Node.EndTimeSpots[Position]));
						break;
				}

				// Extra data is printed only when non-empty. The one-argument BeginCollect and
				// EndCollect overloads store string.Empty, so they add nothing here.
				if (string.IsNullOrEmpty(Data) == false) ByStringBuilder.Append("\tData={" + Data + "}");

				ByStringBuilder.AppendLine();
			}
		}
		/// <summary>
		/// 取得列印的字串
		/// </summary>
		/// <returns>列印的字串</returns>
		public string GetPrintString() {
			// Without flags, only the Total section is printed.
			return GetPrintString(TimeSpanCollectPrintInfo.Total);
		}
		/// <summary>
		/// 取得所有列印的字串
		/// </summary>
		/// <returns>所有列印的字串</returns>
		[ObsoleteAttribute("請改用 Public Function GetPrintString() As String")]
		public string GetPrintStringAll() {
			// Produces output close to the Detial section, without its "*Detial" header and with
			// the closing braces and blank lines arranged differently.
			StringBuilder StrBld = new StringBuilder();

			StrBld.AppendLine("TimeSpans{");

			if (_CollectNodes == null || _CollectNodes.Count == 0) StrBld.AppendLine("No has any TimeSpan"); else {
				// 準備時間格式化的字串格式
				#region  準備時間格式化的字串格式 
				var DateTimePat = new DralaTix.DateSystem.DateTimePattern();
				DateTimePat.HourPattern.Specifier = DralaTix.DateSystem.HourSpecifier.HH24Hours;
				DateTimePat.HourPattern.Separator = ":";
				DateTimePat.MinutePattern.Specifier = DralaTix.DateSystem.MinuteSpecifier.mm;
				DateTimePat.MinutePattern.Separator = ":";
				DateTimePat.SecondPattern.Specifier = DralaTix.DateSystem.SecondSpecifier.ss;
				DateTimePat.SecondPattern.Separator = ".";
				DateTimePat.MillisecondPattern.Specifier = DralaTix.DateSystem.MillisecondSpecifier.fff;
				DateTimePat.MillisecondPattern.Separator = " ";

				var DateTimeFormatter = new DralaTix.DateSystem.DateTimeFormatter(DateTimePat);
				#endregion



				StrBld.AppendLine($"\tStart Time-Spot={DateTimeFormatter.Format(_StartDate)}" );
				StrBld.AppendLine();
				foreach (var SubItem in _CollectNodes) {
					TimeSpanCollectNode CollectNode = SubItem.Value;

					int Count = CollectNode.Count;
					int LastIndex = Count - 1;

					StrBld.AppendLine("\t" + "[" + SubItem.Key + "]\t" + CollectNode.GetTotalTimeSpan() + " (" + CollectNode.Count + "){");
					for (int I = 0; I <= LastIndex; I++) {
						DateTime StartTimeSpot = CollectNode.StartTimeSpots[I];
						DateTime EndTimeSpot = CollectNode.EndTimeSpots[I];
						TimeSpan TimeSpan = CollectNode.TimeSpans[I];

						StrBld.Append("\t" + "\t" + (I + 1) + "\t" + "StartTime=" + DateTimeFormatter.Format(StartTimeSpot) + "\t" + "EndTime=" + DateTimeFormatter.Format(EndTimeSpot) + "\t" + "TimeSpan=" + TimeSpan);
						if (I != LastIndex) StrBld.AppendLine();
					}


					if (SubItem.Value.Nodes.Count > 0) {
						StrBld.AppendLine();
						StrBld.Append(SubItem.Value.GetPrintStringAll(1));
					}
					StrBld.AppendLine();
					StrBld.Append("\t}");
				}

				StrBld.AppendLine();
				StrBld.AppendLine();
				StrBld.AppendLine("\t" + "End Time-Spot=" + DateTimeFormatter.Format(_StopDate));
			}

			StrBld.AppendLine("}");

			return StrBld.ToString();
		}
		/// <summary>
		/// 取得目前物件的字串表示
		/// </summary>
		/// <returns>目前物件的字串表示</returns>
		public override string ToString() {
			// ToString gives the Total-only rendering.
			return GetPrintString();
		}
		#region 新版的部分 
		/// <summary>
		/// 取得值，指出是否已有指定的 鍵 所蒐集的資訊
		/// </summary>
		/// <param name="ByKey">蒐集的 鍵</param>
		/// <returns>是否已有指定的 鍵 所蒐集的資訊</returns>
		public bool HasCollect(string ByKey) {
			return _CollectNodes.ContainsKey(ByKey);
		}
			/// <summary>
			/// 開始蒐集時間區間的資訊 (依照指定的 鍵 來開始蒐集)
			/// </summary>
			/// <param name="ByKey">蒐集的 鍵</param>
			/// <returns>蒐集的次數</returns>
		public int BeginCollect(string ByKey) {
			return BeginCollect(ByKey, string.Empty);
		}
		/// <summary>
		/// 開始蒐集時間區間的資訊 (依照指定的 鍵 來開始蒐集)
		/// </summary>
		/// <param name="ByKey">蒐集的 鍵</param>
		/// <param name="ByData">額外資料</param>
		/// <returns>蒐集的次數</returns>
		public int BeginCollect(string ByKey, string ByData) {
			// Ticks == 0 marks the default DateTime. So the first BeginCollect opens the overall
			// window when Start was never called.
			if (_StartDate.Ticks == 0) _StartDate = Environments.FullDateTime;
			TimeSpanCollectNode Node = null;
			// Repeated BeginCollect calls with the same key reuse one node, which accumulates one
			// entry per call.
			if (_CollectNodes.ContainsKey(ByKey)) Node = _CollectNodes[ByKey]; else {
				Node = new TimeSpanCollectNode(ByKey);
				_CollectNodes.Add(ByKey, Node);
			}


			// The value returned by Node.Begin, documented as the collect count, minus one is
			// logged as the index of the new start entry. For example, a third Begin returning 3
			// is logged at position 2.
			int Result = Node.Begin();

			_BeforeKey = ByKey;
			_SerialCollectKeys.Add(ByKey);
			_SerialCollectNodes.Add(Node);
			_SerialCollectPositions.Add(Result - 1);
			_SerialCollectTypes.Add(CollectType.Begin);
			_SerialCollectDatas.Add(ByData);

			return Result;
		}
		/// <summary>
		/// 取得時間區間資訊 (依照指定的 鍵 來結束蒐集)
		/// </summary>
		/// <param name="ByKey">蒐集的 鍵</param>
		/// <returns>時間區間</returns>
		public TimeSpan EndCollect(string ByKey) {
			return EndCollect(ByKey, string.Empty);
		}
		/// <summary>
		/// 取得時間區間資訊 (依照指定的 鍵 來結束蒐集)
		/// </summary>
		/// <param name="ByKey">蒐集的 鍵</param>
		/// <param name="ByData">額外資料</param>
		/// <returns>時間區間</returns>
		public TimeSpan EndCollect(string ByKey, string ByData) {
			// The key must already have a node. Otherwise this throws ArgumentException naming
			// parameter "ByKey", and nothing is logged.
			if (_CollectNodes.ContainsKey(ByKey) == false) {
				string Msg = "沒有找到 " + ByKey + " 鍵所蒐集的時間間隔資訊";
				var Ex = new ArgumentException(Msg, "ByKey");
				throw Ex;
			}

			TimeSpanCollectNode Node = null;
			Node = _CollectNodes[ByKey];

			TimeSpan Result = Node.End();

			_SerialCollectKeys.Add(ByKey);
			_SerialCollectNodes.Add(Node);
			// The logged position is Node.Count - 1 after Node.End has run.
			// GetPrintStringForSerial reads the end timestamp at that index.
			_SerialCollectPositions.Add(Node.Count - 1);
			_SerialCollectTypes.Add(CollectType.End);
			_SerialCollectDatas.Add(ByData);

			return Result;
		}

		/// <summary>
		/// 取得時間區間資訊 (依照指定的 鍵 與 指定的 蒐集次數)
		/// </summary>
		/// <param name="ByKey">蒐集的 鍵</param>
		/// <param name="ByCollectTimes">蒐集的次數</param>
		/// <returns>時間區間</returns>
		public TimeSpan GetTimeSpan(string ByKey, int ByCollectTimes) {
			TimeSpanCollectNode Node = null;
			if (_CollectNodes.ContainsKey(ByKey) == false) {
				string Msg = "沒有找到 " + ByKey + " 鍵所蒐集的時間間隔資訊";
				var Ex = new ArgumentException(Msg, "ByKey");
				throw Ex;
			}
			Node = _CollectNodes[ByKey];
			// ByCollectTimes is passed to the node unchanged, and the node decides how it selects
			// an entry.
			return Node.GetTimeSpan(ByCollectTimes);
		}
		/// <summary>
		/// 取得時間區間資訊 (依照指定的 鍵)
		/// </summary>
		/// <param name="ByKey">蒐集的 鍵</param>
		/// <returns>時間區間</returns>
		public TimeSpan GetTotalTimeSpan(string ByKey) {
			TimeSpanCollectNode Node = null;
			if (_CollectNodes.ContainsKey(ByKey) == false) {
				string Msg = "沒有找到 " + ByKey + " 鍵所蒐集的時間間隔資訊";
				var Ex = new ArgumentException(Msg, "ByKey");
				throw Ex;
			}
			Node = _CollectNodes[ByKey];
			return Node.GetTotalTimeSpan();
		}

		/// <summary>
		/// 轉換成資訊字典
		/// </summary>
		/// <returns>資訊字典</returns>
		public System.Collections.IDictionary ToDictionary() {
			// Flattens into one map. Each top-level node is added as Clone(null), and the entries
			// from its own ToDictionary are added beside it at the same level. Dictionary.Add
			// throws ArgumentException if any key repeats one already added.
			Dictionary<string, TimeSpanCollectNode> Dict = new Dictionary<string, TimeSpanCollectNode> ();

			foreach (var Item in _CollectNodes) {
				Dict.Add(Item.Key, (TimeSpanCollectNode)Item.Value.Clone(null));
				System.Collections.Generic.IDictionary<string, TimeSpanCollectNode> ChildDict = null;
				ChildDict = Item.Value.ToDictionary();
				foreach (var ChildItem in ChildDict) Dict.Add(ChildItem.Key, ChildItem.Value);
			}

			return Dict;
		}
		/// <summary>
		/// 開始蒐集的時間 
		/// </summary>
		public DateTime StartDate {
			get { return _StartDate; }
		}
		/// <summary>
		/// 停止蒐集的時間
		/// </summary>
		public DateTime StopDate {
			get { return _StopDate; }
		}
		/// <summary>
		/// 取得值，指出蒐集程序是否運作中
		/// </summary>
		/// <returns>該值指出蒐集程序是否運作中</returns>
		public bool IsRunning {
			get {
				// True from the first Start, Reset or BeginCollect until Dispose. Stop does not
				// clear it.
				if (_StartDate.Ticks == 0) return false; else return true;
			}
		}

		/// <summary>
		/// 透過蒐集的鍵來取得蒐集到的時間區間還有資料 (如果鍵不存在則建立新的結點)
		/// </summary>
		/// <param name="ByKey">蒐集鍵</param>
		/// <returns>蒐集結果</returns>
		public TimeSpanCollectNode this[string ByKey] {
			get {
				// Reading an unknown key creates an empty node. This logs no serial event and
				// leaves _StartDate untouched.
				if (_CollectNodes.ContainsKey(ByKey) == false) _CollectNodes.Add(ByKey, new TimeSpanCollectNode(ByKey));
				return _CollectNodes[ByKey];
			}
		}
		#endregion
		#region IDisposable Support 
		/// <summary>
		/// 偵測多餘的呼叫
		/// </summary>
		private bool disposedValue = false;
		/// <summary>
		/// 偵測多餘的呼叫，並釋出資源
		/// </summary>
		/// <param name="disposing">指出此函式是由於程式執行結束或是暫時執行</param>
		private void Dispose(bool disposing) {
			// Dropping the node map and resetting both dates makes IsRunning false. The serial
			// lists are left as they are.
			if (!disposedValue) {
				if (disposing) {
					_CollectNodes = null;
					_StartDate = new DateTime();
					_StopDate = new DateTime();
				}
			}
			// The flag is set on every call, so later calls do nothing more.
			disposedValue = true;
		}

		/// <summary>
		/// 關閉類別、結束程序
		/// </summary>
		public void Dispose() {
			Dispose(true);
			// No finalizer work remains once Dispose has run, so finalization is suppressed.
			GC.SuppressFinalize(this);
		}
		#endregion
		#region IClonable Support 
		/// <summary>
		/// 建立物件的複本
		/// </summary>
		/// <returns>副本</returns>
		public object Clone() {
			// The clone copies both dates and rebuilds its node map through ToDictionary, so child
			// nodes become top-level keys there. Its event log starts empty because the new
			// instance comes from the constructor.
			TimeSpanCollector Cloned = new TimeSpanCollector();
			Cloned._StartDate = this._StartDate;
			Cloned._StopDate = this._StopDate;
			Cloned._CollectNodes = (Dictionary<string, TimeSpanCollectNode>)ToDictionary();
			return Cloned;
		}
		#endregion
	}

}
