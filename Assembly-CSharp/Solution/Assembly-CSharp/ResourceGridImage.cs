/*
 * Wraps a texture divided into equal cells, keeping each cell's size both in pixels and as a UV
 * fraction of the texture, and maps grid coordinates to a flat cell index.
 */
using System;
using UnityEngine;

public class ResourceGridImage
{
	public Texture2D texture;

	public int cellWidth;

	public int cellHeight;

	public float cellU;

	public float cellV;

	public int xCount;

	public ResourceGridImage(Texture2D tex, int cellWidth, int cellHeight)
	{
		texture = tex;
		this.cellWidth = cellWidth;
		this.cellHeight = cellHeight;
		cellU = (float)cellWidth / (float)tex.width;
		cellV = (float)cellHeight / (float)tex.height;
		xCount = tex.width / this.cellWidth;
	}

	public int parse(string text)
	{
		string[] array = text.Trim().Split(',');
		// Coordinates are one-based "x,y" and are counted row by row. With xCount 4, "3,2" gives
		// (3-1) + (2-1)*4 = 6.
		return int.Parse(array[0]) - 1 + (int.Parse(array[1]) - 1) * xCount;
	}
}
