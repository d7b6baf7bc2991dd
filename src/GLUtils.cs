/*
 * Lazily builds and caches three untextured materials from inline shader source, and draws a unit
 * quad through immediate-mode GL, scaled and oriented by the caller. DrawQuad only emits geometry,
 * so the caller activates a material pass before calling it.
 */
using UnityEngine;


public static class GLMat
{
    private static Material _whiteMat;
    public static Material whiteMat
    {
        get
        {
            // Each material is created on first access and then reused; Unity's == null is also
            // true for a destroyed material, which makes the getter build a new one.
            if (_whiteMat == null)
            {
                _whiteMat = new Material("\nShader \"Hidden/GUIVTX\" \n{\n\tSubShader \n\t{\n\t\tZWrite Off\n\t\tBindChannels { Bind \"Vertex\", vertex } \n\t\tPass { SetTexture [_] { constantColor(1,1,1,1) combine constant } }\n\t}\n}");
            }
            return _whiteMat;
        }
    }

    private static Material _vertexColorMat;
    public static Material vertexColorMat
    {
        get
        {
            if (_vertexColorMat == null)
            {
                _vertexColorMat = new Material("\nShader \"Hidden/GUIVTX\" \n{\n\tSubShader \n\t{ \n\t\tZWrite Off\n\t\tBindChannels { Bind \"Vertex\", vertex Bind \"Color\", color } \n\t\tBlend SrcAlpha OneMinusSrcAlpha\n\t\tPass { SetTexture [_] { combine primary } }\n\t}\n}");
            }
            return _vertexColorMat;
        }
    }

    private static Material _vertexColorMatOnTop;
    public static Material vertexColorMatOnTop
    {
        get
        {
            if (_vertexColorMatOnTop == null)
            {
                // Same as vertexColorMat but with depth testing off, so the geometry draws over
                // whatever is already rendered.
                _vertexColorMatOnTop = new Material("\nShader \"Hidden/GUIVTX\" \n{\n\tSubShader \n\t{\n\t\tZTest Off \n\t\tZWrite Off\n\t\tBindChannels { Bind \"Vertex\", vertex Bind \"Color\", color } \n\t\tBlend SrcAlpha OneMinusSrcAlpha\n\t\tPass { SetTexture [_] { combine primary } }\n\t}\n}");
            }
            return _vertexColorMatOnTop;
        }
    }
}


public static class GLUtils
{
    public static void DrawQuad( Vector3 pos, Vector3 direction, Vector2 size, Color? color = null )
    {
        GL.PushMatrix();
        // The quad lies in the local XZ plane; LookRotation turns local +Z toward direction, and
        // the scale maps X to size.x and Z to size.y, leaving thickness 1.
        GL.MultMatrix( Matrix4x4.TRS( pos, Quaternion.LookRotation( direction ), new Vector3( size.x, 1, size.y ) ) );
        GL.Begin( GL.QUADS );
        // Without a color, the current GL color stays as it is.
        if (color != null) GL.Color( color.Value );
        GL.TexCoord2( 0, 0 ); GL.Vertex3( -0.5f, 0, 0.5f );
        GL.TexCoord2( 1, 0 ); GL.Vertex3( 0.5f, 0, 0.5f );
        GL.TexCoord2( 1, 1 ); GL.Vertex3( 0.5f, 0, -0.5f );
        GL.TexCoord2( 0, 1 ); GL.Vertex3( -0.5f, 0, -0.5f );
        GL.End();
        GL.PopMatrix();
    }
}
