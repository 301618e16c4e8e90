/*
 * Prints the file name and the centre of the bounding box of pixels near a fixed green colour in
 * the bitmap named by the only argument. Each channel may differ from the target by up to 10. A
 * wrong argument count or a missing file returns 1; otherwise the method returns 0, even when no
 * marker is found.
 */
using System;
using System.Collections;
using System.IO;
using System.Drawing;

namespace imgAnalisys {

class analisys {
    public analisys() {}

    static int Main(String[] args) {
	string filename;
	int height, width;
	byte R, G, B;
	int color_range = 10;
	int x_max, x_min, y_max, y_min, x, y;
	int x_pos, y_pos;
	int count;
	TextWriter err = Console.Error;
	ArrayList ypos = new ArrayList();

	if(args.Length != 1) {
	    err.WriteLine("Warning!! Argument is insufficient.\n");
	    err.WriteLine("usage:imgAnalisys.exe bitmapfilename\n");
	    return 1;
	}

	filename = args[0];
	if(!File.Exists(filename)) {
	    err.WriteLine("{0} No such file or directory!!\n", filename);
	    return 1;
	}

	// 緑のマーカーの色のRGB値
	R = 130;
	G = 250;
	B = 10;

	// 画像の生成
	Bitmap img = (Bitmap)Image.FromFile(filename);
	height = img.Height;
	width = img.Width;

	// 変数の初期化
	x_max = y_max = 0;
	x_min = width;
	y_min = height;
	count = 0;

	for(x = 0; x < width; x++) {
	    for(y = 0; y < height; y++) {
		// 画像の色の取得
		Color color = img.GetPixel(x, y);
		byte r = color.R;
		byte g = color.G;
		byte b = color.B;

		// 緑を満たしていれば条件分岐を潜り抜ける
		if(R - color_range <= r && r <= R + color_range &&
		        G - color_range <= g && g <= G + color_range &&
		        B - color_range <= b && b <= B + color_range) {
		    if(x_max < x)
			x_max = x;
		    // Columns are scanned in ascending order in the outer loop, so the first match's
		    // column is the smallest.
		    if(count == 0)
			x_min = x;
		    ypos.Add(y);
		    ++count;
		}
	    }
	}

	// 緑色のマーカーが見つからなかった時
	if(count == 0)
	    Console.Write("{0} Marker not found!\n", filename);
	else {
	    // Rows arrive unordered across columns, so sorting puts the minimum and maximum at the two
	    // ends.
	    ypos.Sort();
	    y_min = (int)ypos[0];
	    y_max = (int)ypos[ypos.Count - 1];
	    // Integer division rounds down, so columns 3 and 6 give 4.
	    x_pos = (x_max + x_min) / 2;
	    y_pos = (y_min + y_max) / 2;

	    // 緑色のマーカーの中心の出力
	    Console.Write("{0} {1} {2}\n", filename, x_pos, y_pos);
	}

	return 0;
    }
}

}
