/*
 * Full-screen camera effect: each rendered frame is copied through a material built from the
 * chosen shader, or copied unchanged when no material exists.
 */
using UnityEngine;

public class CameraShaderEffect : MonoBehaviour {
    public Shader Shader;
    private Material mat;

    public void Start() {
        if(Shader) {
            SetShader(Shader);
        }
    }

    public void SetShader(Shader shader) {
        Shader = shader;
        this.mat = new Material(shader);
    }

    private void OnRenderImage(RenderTexture source, RenderTexture destination) {
        if(mat) {
            Graphics.Blit(source, destination, mat);
        } else {
            Graphics.Blit(source, destination);
        }
    }
}
