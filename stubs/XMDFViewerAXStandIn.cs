// Stand-in for the XMDF viewer ActiveX control, a renderer that is not rebuilt here. It reads a
// content file as plain text, one page a line, and parses no XMDF. It keeps what it is given and
// hands it back, and offers the connection point of _DXMDFViewerAXEvents.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using XMDFViewerAXLib;

namespace Stubs
{
	public class XMDFViewerAXStandIn : ConnectionPointStandIn<_DXMDFViewerAXEvents>, _DXMDFViewerAX
	{
		public const int Ok = 0, Failure = -1;
		public const int NoError = 0, FileNotFound = 1, UnknownHandle = 2, OutOfRange = 3;
		/// <summary>
		/// The kinds CheckNeighbor and JumpNeighbor take.
		/// </summary>
		public const int Next = 0, Previous = 1;
		/// <summary>
		/// GetContentType's answer: every book the stand-in reads is plain text.
		/// </summary>
		public const int TextContent = 1;

		class Book
		{
			public string Title;
			public string[] Pages;
			public int Page;
			public bool LayoutPending;
		}

		readonly Dictionary<int, Book> books = new Dictionary<int, Book>();
		readonly Dictionary<int, int> numbers = new Dictionary<int, int>();
		readonly Dictionary<int, string> strings = new Dictionary<int, string>();
		readonly Dictionary<int, int> zooms = new Dictionary<int, int>();
		int lastHandle, error;
		string pointerAction;
		int pointerHandle, pointerX, pointerY;
		bool pressed;

		public int AboutBoxCalls, HorizonFit, PrintedPage = -1;
		public int[] CanvasGeometry;
		public Rectangle PrintedArea;
		public string TemporaryPath, SPath, SData;
		public readonly Dictionary<int, Size> WindowSizes = new Dictionary<int, Size>();

		int Fail(int code)
		{
			error = code;
			return Failure;
		}

		Book Find(int handle)
		{
			Book book;
			if (books.TryGetValue(handle, out book))
			{
				return book;
			}
			error = UnknownHandle;
			return null;
		}

		static string PageText(Book book, int page)
		{
			return page >= 0 && page < book.Pages.Length ? book.Pages[page] : "";
		}

		/// <summary>
		/// A layout setting changed: every open book waits for Relayout.
		/// </summary>
		int LayoutChanged()
		{
			foreach (Book book in books.Values)
			{
				book.LayoutPending = true;
			}
			return Ok;
		}

		int Point(string action, int handle, short xx, short yy)
		{
			if (Find(handle) == null)
			{
				return Failure;
			}
			pointerHandle = handle;
			pressed = action != "release" && (pressed || action == "press");
			return Moved(action, xx, yy);
		}

		int Moved(string action, short xx, short yy)
		{
			pointerAction = action;
			pointerX = xx;
			pointerY = yy;
			return Ok;
		}

		public void AboutBox()
		{
			AboutBoxCalls++;
		}

		/// <summary>
		/// The content file lies under rootName; a bookmark, where given, is the first page shown.
		/// </summary>
		public int OpenBook(string contentName, string rootName, string bookmark, int binding)
		{
			string path = Path.Combine(rootName ?? "", contentName);
			if (!File.Exists(path))
			{
				return Fail(FileNotFound);
			}
			Book book = new Book { Title = Path.GetFileNameWithoutExtension(path), Pages = File.ReadAllLines(path) };
			books[++lastHandle] = book;
			if (!string.IsNullOrEmpty(bookmark) && JumpBookmark(lastHandle, bookmark) != Ok)
			{
				books.Remove(lastHandle);
				return Failure;
			}
			return lastHandle;
		}

		public int CloseBook(int handle)
		{
			return books.Remove(handle) ? Ok : Fail(UnknownHandle);
		}

		public int GetXmdfError()
		{
			return error;
		}

		public int PointerPress(int handle, short xx, short yy)
		{
			return Point("press", handle, xx, yy);
		}

		public int PointerRelease(int handle, short xx, short yy)
		{
			return Point("release", handle, xx, yy);
		}

		public int PointerMove(int handle, short xx, short yy)
		{
			return Point("move", handle, xx, yy);
		}

		/// <summary>
		/// The last pointer action and position, as "press 10,20".
		/// </summary>
		public string GetEventParameter(int handle)
		{
			if (Find(handle) == null)
			{
				return null;
			}
			return pointerAction == null ? "" : pointerAction + " " + pointerX + "," + pointerY;
		}

		public int GetContentSize(int handle, int kind, int index)
		{
			Book book = Find(handle);
			return book == null ? Failure : book.Pages.Length;
		}

		public int GetCurrentPosition(int handle, int kind)
		{
			Book book = Find(handle);
			return book == null ? Failure : book.Page;
		}

		public int JumpPosition(int handle, int kind, int index, int pos)
		{
			Book book = Find(handle);
			if (book == null)
			{
				return Failure;
			}
			if (pos < 0 || pos >= book.Pages.Length)
			{
				return Fail(OutOfRange);
			}
			book.Page = pos;
			return Ok;
		}

		static int Neighbor(Book book, int kind)
		{
			return kind == Previous ? book.Page - 1 : book.Page + 1;
		}

		public int CheckNeighbor(int handle, int kind)
		{
			Book book = Find(handle);
			if (book == null)
			{
				return Failure;
			}
			int page = Neighbor(book, kind);
			return page >= 0 && page < book.Pages.Length ? 1 : 0;
		}

		public int JumpNeighbor(int handle, int kind)
		{
			Book book = Find(handle);
			return book == null ? Failure : JumpPosition(handle, kind, 0, Neighbor(book, kind));
		}

		/// <summary>
		/// The bookmark is the current page's number.
		/// </summary>
		public string GetBookmark(int handle)
		{
			Book book = Find(handle);
			return book == null ? null : book.Page.ToString();
		}

		public int JumpBookmark(int handle, string bookmark)
		{
			int page;
			if (Find(handle) == null)
			{
				return Failure;
			}
			return int.TryParse(bookmark, out page) ? JumpPosition(handle, 0, 0, page) : Fail(OutOfRange);
		}

		public string GetTitleName(int handle)
		{
			Book book = Find(handle);
			return book == null ? null : book.Title;
		}

		/// <summary>
		/// A kind never set, or reset, reads as 0 and "".
		/// </summary>
		public int GetCharInfoNumber(int handle, int kind)
		{
			int value;
			if (Find(handle) == null)
			{
				return Failure;
			}
			return numbers.TryGetValue(kind, out value) ? value : 0;
		}

		public string GetCharInfoString(int handle, int kind)
		{
			string value;
			if (Find(handle) == null)
			{
				return null;
			}
			return strings.TryGetValue(kind, out value) ? value : "";
		}

		public int SetCharInfoNumber(int kind, int value)
		{
			numbers[kind] = value;
			return LayoutChanged();
		}

		public int SetCharInfoString(int kind, string value)
		{
			strings[kind] = value;
			return LayoutChanged();
		}

		public int ResetCharInfo(int kind)
		{
			numbers.Remove(kind);
			strings.Remove(kind);
			return LayoutChanged();
		}

		public int Relayout(int handle)
		{
			Book book = Find(handle);
			if (book == null)
			{
				return Failure;
			}
			book.LayoutPending = false;
			return Ok;
		}

		/// <summary>
		/// Bit 1: a previous page exists; bit 2: a next page exists.
		/// </summary>
		public int GetMenuEnableItem(int handle)
		{
			if (Find(handle) == null)
			{
				return Failure;
			}
			return CheckNeighbor(handle, Previous) | CheckNeighbor(handle, Next) << 1;
		}

		public int SetTemporaryPath(string path)
		{
			TemporaryPath = path;
			return Ok;
		}

		/// <summary>
		/// 1 while a layout setting changed since the book's last Relayout.
		/// </summary>
		public int GetFlowStatus(int handle)
		{
			Book book = Find(handle);
			return book == null ? Failure : book.LayoutPending ? 1 : 0;
		}

		/// <summary>
		/// 1 while the pointer is pressed on the book.
		/// </summary>
		public int GetActiveStatus(int handle)
		{
			if (Find(handle) == null)
			{
				return Failure;
			}
			return pressed && pointerHandle == handle ? 1 : 0;
		}

		public int SetCanvasGeometry(int xLayout, int yLayout, int rotate)
		{
			CanvasGeometry = new[] { xLayout, yLayout, rotate };
			return LayoutChanged();
		}

		public int DrawPrintPage(int handle, int hDC, int x, int y, int width, int height)
		{
			Book book = Find(handle);
			if (book == null)
			{
				return Failure;
			}
			PrintedPage = book.Page;
			PrintedArea = new Rectangle(x, y, width, height);
			return Ok;
		}

		public int GetContentType(int handle, string contentName, string rootName)
		{
			if (Find(handle) == null)
			{
				return Failure;
			}
			return File.Exists(Path.Combine(rootName ?? "", contentName)) ? TextContent : Fail(FileNotFound);
		}

		public int SetS(string path, string data)
		{
			SPath = path;
			SData = data;
			return Ok;
		}

		public int SetWindowSize(int hBigImage, int lWidth, int lHeight)
		{
			WindowSizes[hBigImage] = new Size(lWidth, lHeight);
			return Ok;
		}

		public int SetZoom(int hBigImage, int rate)
		{
			zooms[hBigImage] = rate;
			return Ok;
		}

		public int GetZoom(int hBigImage)
		{
			int rate;
			return zooms.TryGetValue(hBigImage, out rate) ? rate : Fail(UnknownHandle);
		}

		public int SetHorizonFit(int bSet)
		{
			HorizonFit = bSet;
			return LayoutChanged();
		}

		/// <summary>
		/// Reports the page under the last pointer position and its pair, the next page.
		/// </summary>
		public int GetLinkInfo(ref int isSpread, ref int currentPageExpress, ref int currentPageLinkViewID, ref int pairPageLinkViewID, ref string currentPageLinkUcs2, ref string pairPageLinkUcs2)
		{
			Book book = Find(pointerHandle);
			if (book == null)
			{
				return Failure;
			}
			isSpread = book.Page + 1 < book.Pages.Length ? 1 : 0;
			currentPageExpress = book.Page;
			currentPageLinkViewID = pointerX;
			pairPageLinkViewID = pointerY;
			currentPageLinkUcs2 = PageText(book, book.Page);
			pairPageLinkUcs2 = PageText(book, book.Page + 1);
			return Ok;
		}

		/// <summary>
		/// The big image's pointer position, which GetEventParameter and GetLinkInfo report too.
		/// </summary>
		public int MouseMove(int hBigImage, short xx, short yy)
		{
			return Moved("mousemove", xx, yy);
		}
	}
}
