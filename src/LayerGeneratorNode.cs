/*
 * Builds a layer module from this node's settings, either a Perlin layer or a constant-value
 * layer, and can sample one value through a Terrain2DGenerator. GetModule makes a new module from
 * the current fields on each call.
 */
using UnityEngine;
using System;

[Serializable]
public class LayerGeneratorNode : LayerNode
{
	/// <summary>
	/// Not serialized, so after deserialization it stays null until GetModule assigns it again.
	/// </summary>
	[NonSerialized]
	LayerModuleBase module;
	public enum GENERATORTYPE{Perlin,Constant};
	public GENERATORTYPE type = GENERATORTYPE.Perlin;
	public GENERATORTYPE lastType = GENERATORTYPE.Perlin;
	public int start =0;
	public int end = 100;
	public float freq = 0.01f;
	public float height = 50f;
	public int seed=0;
	public int offset=0;
	public bool finite=false;
	public float[] layerData;
	public float instantLayerData;
	public bool hasSeed=false;
	public float constantVal=0;
	Terrain2DGenerator generator = new Terrain2DGenerator();
	public LayerGeneratorNode(int x,int y):base("LayerGenerator",new SerializableRect(x,y,200,140))
	{
		
	}

	public override LayerModuleBase GetModule ()
	{
		hasSeed=false;
		switch (type) {
		case GENERATORTYPE.Perlin:
			module=new PerlinLayer(start,end,freq,seed,1,offset,finite);
			break;
		case GENERATORTYPE.Constant:
			module=new ConstantLayer(constantVal);
			break;
		}
		return module;
	}

	public float GetInstant(int x, int y,int Start)
	{
		float instant =0;
		// A finite layer uses the overload that also takes end, bounding the range; otherwise end
		// is left out.
		if (finite) {
			instant = generator.GenerateInstantData (x, Start,end, height, freq, offset,seed);
				} else {
			instant = generator.GenerateInstantData (x, Start, height, freq, offset,seed);
		}
		return instant;
	}
}
